/*
 * Positional record with Id, JobTitleId and Description; its EventName string must differ from the
 * created and deleted ones.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;
[EventName("LordezoHR.JobTitleResponsibilityUpdatedIntegrationEvent")]
public record JobTitleResponsibilityUpdatedIntegrationEvent(Guid Id, Guid JobTitleId, string Description) : IntegrationEvent;

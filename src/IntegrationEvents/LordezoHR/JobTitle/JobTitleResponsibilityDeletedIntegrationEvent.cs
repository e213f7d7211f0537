/*
 * Same Id, JobTitleId and Description payload as the created event; its EventName string also
 * keeps the LordezoHR prefix.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;
[EventName("LordezoHR.JobTitleResponsibilityDeletedIntegrationEvent")]
public record JobTitleResponsibilityDeletedIntegrationEvent(Guid Id, Guid JobTitleId, string Description) : IntegrationEvent;

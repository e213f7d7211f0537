/*
 * Positional record linking a responsibility Id to its JobTitleId with Description text, named on
 * the event bus by its attribute.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;
[EventName("LordezoHR.JobTitleResponsibilityCreatedIntegrationEvent")]
public record JobTitleResponsibilityCreatedIntegrationEvent(Guid Id, Guid JobTitleId, string Description) : IntegrationEvent;

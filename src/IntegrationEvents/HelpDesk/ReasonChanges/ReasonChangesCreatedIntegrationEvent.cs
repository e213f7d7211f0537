/*
 * Carries a created reason change's Id, Name and Description as init-only properties of a
 * positional record derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.ReasonChanges
{
    [EventName("HelpDesk.ReasonChangesCreatedIntegrationEvent")]
    public record ReasonChangesCreatedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;

}

/*
 * Positional record event for an updated HelpDesk change, with the same Id, Title and Description.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Changes;

[EventName("HelpDesk.ChangesUpdatedIntegrationEvent")]
public record ChangesUpdatedIntegrationEvent(string Id, string Title, string Description) : IntegrationEvent;

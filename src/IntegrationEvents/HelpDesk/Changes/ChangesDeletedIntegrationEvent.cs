/*
 * Positional record event for a deleted HelpDesk change, with the same three fields as creation.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Changes;

[EventName("HelpDesk.ChangesDeletedIntegrationEvent")]
public record ChangesDeletedIntegrationEvent(string Id, string Title, string Description) : IntegrationEvent;

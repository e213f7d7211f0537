/*
 * Positional record event carrying a created HelpDesk change's Id, Title and Description.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Changes;

[EventName("HelpDesk.ChangesCreatedIntegrationEvent")]
public record ChangesCreatedIntegrationEvent(string Id, string Title, string Description) : IntegrationEvent;

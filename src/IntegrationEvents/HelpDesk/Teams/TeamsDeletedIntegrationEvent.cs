/*
 * Record for a deleted team, carrying the same three strings as the created event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Teams;

[EventName("HelpDesk.TeamsDeletedIntegrationEvent")]
public record TeamsDeletedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;

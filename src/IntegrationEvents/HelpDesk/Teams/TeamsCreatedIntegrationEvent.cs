/*
 * Positional record for a created team, holding only its Id, Name and Description strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Teams;

[EventName("HelpDesk.TeamsCreatedIntegrationEvent")]
public record TeamsCreatedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;

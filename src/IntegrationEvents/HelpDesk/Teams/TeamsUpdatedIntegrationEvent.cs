/*
 * Record for an updated team; its fields match the created and deleted team events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Teams;

[EventName("HelpDesk.TeamsUpdatedIntegrationEvent")]
public record TeamsUpdatedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;

/*
 * Holds the same three fields as the create event, but records of different types never compare
 * equal, even when their fields match.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.AccessLevels;

[EventName("HelpDesk.AccessLevelsDeletedIntegrationEvent")]
public record AccessLevelsDeletedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;

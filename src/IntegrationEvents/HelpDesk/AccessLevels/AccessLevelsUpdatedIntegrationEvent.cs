/*
 * Carries an updated access level's fields, and a with-expression on it yields a new event with
 * only the named fields replaced.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.AccessLevels;

[EventName("HelpDesk.AccessLevelsUpdatedIntegrationEvent")]
public record AccessLevelsUpdatedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;

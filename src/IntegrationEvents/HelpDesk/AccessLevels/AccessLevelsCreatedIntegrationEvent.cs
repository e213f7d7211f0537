/*
 * Carries a created help-desk access level's id, name and description as init-only values, so two
 * such events with equal fields compare equal.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.AccessLevels;

[EventName("HelpDesk.AccessLevelsCreatedIntegrationEvent")]
public record AccessLevelsCreatedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;

/*
 * Immutable IntegrationEvent record whose positional constructor sets Id, Name, Description and
 * AccessLevelId strings, fixed after creation.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Roles;

[EventName("HelpDesk.RolesCreatedIntegrationEvent")]
public record RolesCreatedIntegrationEvent(string Id, string Name, string Description, string AccessLevelId) : IntegrationEvent;

/*
 * Immutable event record that carries the Id, TechnicanId and RoleId of a technician-role link
 * that was created.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.TechnicianRoles;

[EventName("HelpDesk.TechnicianRolesCreatedIntegrationEvent")]
public record TechnicianRolesCreatedIntegrationEvent(
    string Id,
    string TechnicanId,
    string RoleId) : IntegrationEvent;

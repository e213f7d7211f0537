/*
 * Has the same three string fields as the created event, but is a separate record for a
 * technician-role link that was deleted.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.TechnicianRoles;

[EventName("HelpDesk.TechnicianRolesDeletedIntegrationEvent")]
public record TechnicianRolesDeletedIntegrationEvent(
    string Id,
    string TechnicanId,
    string RoleId) : IntegrationEvent;

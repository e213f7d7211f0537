/*
 * Declares a positional record that ties a technician to a role by id strings, as an integration
 * event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.TechnicianRoles;

[EventName("HelpDesk.TechnicianRolesUpdatedIntegrationEvent")]
public record TechnicianRolesUpdatedIntegrationEvent(string Id, string TechnicanId, string RoleId) : IntegrationEvent;

/*
 * Declares a positional record for technician deletion that carries the same full field set as
 * creation, not just Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Technicans;

[EventName("HelpDesk.TechnicansDeletedIntegrationEvent")]
public record TechnicansDeletedIntegrationEvent(string Id, string Name, string Email, string LoginName, string Phone, string SiteId, string DepartmentId, bool? IsAdmin,string UserId) : IntegrationEvent;

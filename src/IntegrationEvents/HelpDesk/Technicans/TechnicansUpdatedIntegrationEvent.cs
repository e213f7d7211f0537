/*
 * Declares a positional record for a technician update that carries every field again, not only
 * the changed ones.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Technicans;

[EventName("HelpDesk.TechnicansUpdatedIntegrationEvent")]
public record TechnicansUpdatedIntegrationEvent(string Id, string Name, string Email, string LoginName, string Phone, string SiteId, string DepartmentId, bool? IsAdmin,string UserId) : IntegrationEvent;

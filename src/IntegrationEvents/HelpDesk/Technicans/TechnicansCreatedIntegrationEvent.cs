/*
 * Declares a positional record that carries one technician's identity, contact, site and
 * department fields as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Technicans;

/// <summary>
/// IsAdmin is nullable, so null stays distinct from false.
/// </summary>
[EventName("HelpDesk.TechnicansCreatedIntegrationEvent")]
public record TechnicansCreatedIntegrationEvent(string Id, string Name, string Email, string LoginName, string Phone, string SiteId, string DepartmentId, bool? IsAdmin,string UserId) : IntegrationEvent;

/*
 * Carries an updated requester's Id, Name, Email, Phone, SiteId, DepartmentId and UserId as
 * init-only strings of a positional record derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Requesters
{
    [EventName("HelpDesk.RequestersUpdatedIntegrationEvent")]
    public record RequestersUpdatedIntegrationEvent(string Id, string Name, string Email, string Phone, string SiteId, string DepartmentId, string UserId) : IntegrationEvent;
}

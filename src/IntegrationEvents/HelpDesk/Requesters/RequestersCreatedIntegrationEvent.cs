/*
 * Carries a created requester's Id, Name, Email, Phone, SiteId, DepartmentId and UserId as
 * init-only strings of a positional record derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Requesters
{
    [EventName("HelpDesk.RequestersCreatedIntegrationEvent")]
    public record RequestersCreatedIntegrationEvent(string Id, string Name, string Email, string Phone, string SiteId, string DepartmentId, string UserId) : IntegrationEvent;


}

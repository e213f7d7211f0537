/*
 * Integration event for a removed assignment, with the same three string ids as the created and
 * updated assignment events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.AssigningRequests
{
    /// <summary>
    /// Record equality compares these three ids together with any members held by the
    /// IntegrationEvent base record.
    /// </summary>
    [EventName("HelpDesk.AssigningRequestsDeletedIntegrationEvent")]
    public record AssigningRequestsDeletedIntegrationEvent(
        string Id,
        string IncidentId,
        string TechnicanId
    ) : IntegrationEvent;

}

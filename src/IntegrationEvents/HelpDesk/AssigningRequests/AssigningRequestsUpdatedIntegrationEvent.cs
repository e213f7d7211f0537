/*
 * Integration event for a changed assignment, holding its own id plus the incident and technician
 * ids as strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.AssigningRequests
{
    /// <summary>
    /// This event name differs from the created and deleted variants only in its Updated segment.
    /// </summary>
    [EventName("HelpDesk.AssigningRequestsUpdatedIntegrationEvent")]
    public record AssigningRequestsUpdatedIntegrationEvent(
        string Id,
        string IncidentId,
        string TechnicanId
    ) : IntegrationEvent;

}

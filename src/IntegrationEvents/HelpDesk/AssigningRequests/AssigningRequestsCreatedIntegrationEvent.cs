/*
 * Positional record that carries an assignment's id and the incident and technician ids it links,
 * sent as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.AssigningRequests
{
    /// <summary>
    /// All three ids are plain strings, so nothing here checks their format or whether they are
    /// empty.
    /// </summary>
    [EventName("HelpDesk.AssigningRequestsCreatedIntegrationEvent")]
    public record AssigningRequestsCreatedIntegrationEvent(
        string Id,
        string IncidentId,
        string TechnicanId
    ) : IntegrationEvent;

}

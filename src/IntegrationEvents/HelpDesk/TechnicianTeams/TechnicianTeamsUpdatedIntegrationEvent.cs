/*
 * Carries the Id, TechnicanId and TeamId of a technician-team link that was updated, in the same
 * shape as the created and deleted events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.TechnicianTeams;

[EventName("HelpDesk.TechnicianTeamsUpdatedIntegrationEvent")]
public record TechnicianTeamsUpdatedIntegrationEvent(
    string Id,
    string TechnicanId,
    string TeamId) : IntegrationEvent;

/*
 * Carries the Id, TechnicanId and TeamId of a technician-team link that was deleted; as a
 * positional record it compares by value.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.TechnicianTeams;

[EventName("HelpDesk.TechnicianTeamsDeletedIntegrationEvent")]
public record TechnicianTeamsDeletedIntegrationEvent(
    string Id,
    string TechnicanId,
    string TeamId) : IntegrationEvent;

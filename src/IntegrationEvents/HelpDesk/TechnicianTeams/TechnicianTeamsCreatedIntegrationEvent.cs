/*
 * Immutable event record that carries the Id, TechnicanId and TeamId of a technician-team link
 * that was created.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.TechnicianTeams;

[EventName("HelpDesk.TechnicianTeamsCreatedIntegrationEvent")]
public record TechnicianTeamsCreatedIntegrationEvent(
    string Id,
    string TechnicanId,
    string TeamId) : IntegrationEvent;

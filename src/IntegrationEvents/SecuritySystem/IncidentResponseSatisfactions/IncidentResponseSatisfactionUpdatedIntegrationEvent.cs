/*
 * Defines a positional record describing an updated incident response satisfaction, derived from
 * IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.IncidentResponseSatisfactions;

/// <summary>
/// Its fields match the created and deleted events one for one.
/// </summary>
[EventName("SecuritySystem.IncidentResponseSatisfactionUpdatedIntegrationEvent")]
public record IncidentResponseSatisfactionUpdatedIntegrationEvent(
    Guid Id,
    Guid RequesterId,
    string Satisfied,
    string NotSatisfiedReason,
    Guid IncidentId
) : IntegrationEvent;

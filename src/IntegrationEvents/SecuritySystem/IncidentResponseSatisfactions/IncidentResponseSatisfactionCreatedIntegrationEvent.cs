/*
 * Defines a positional record describing a created incident response satisfaction, derived from
 * IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.IncidentResponseSatisfactions;

/// <summary>
/// Satisfied is held as text rather than as a bool.
/// </summary>
[EventName("SecuritySystem.IncidentResponseSatisfactionCreatedIntegrationEvent")]
public record IncidentResponseSatisfactionCreatedIntegrationEvent(
    Guid Id,
    Guid RequesterId,
    string Satisfied,
    string NotSatisfiedReason,
    Guid IncidentId
) : IntegrationEvent;

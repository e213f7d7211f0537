/*
 * Defines a positional record describing a deleted incident response satisfaction, derived from
 * IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.IncidentResponseSatisfactions;

/// <summary>
/// It repeats every field of the created event, not just the Id.
/// </summary>
[EventName("SecuritySystem.IncidentResponseSatisfactionDeletedIntegrationEvent")]
public record IncidentResponseSatisfactionDeletedIntegrationEvent(
    Guid Id,
    Guid RequesterId,
    string Satisfied,
    string NotSatisfiedReason,
    Guid IncidentId
) : IntegrationEvent;

/*
 * Immutable positional record carrying a Guid id and one location name as an event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AssignmentLocations;

/// <summary>
/// Resolves to "SecuritySystem.AssignmentLocationCreatedIntegrationEvent", following the
/// prefix-plus-type-name pattern used here.
/// </summary>
[EventName($"SecuritySystem.{nameof(AssignmentLocationCreatedIntegrationEvent)}")]
public record AssignmentLocationCreatedIntegrationEvent(Guid Id, string LocationName) : IntegrationEvent;

/*
 * Immutable record pairing a Guid id with a location name, raised as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AssignmentLocations;

/// <summary>
/// Resolves to "SecuritySystem.AssignmentLocationUpdatedIntegrationEvent"; records give value
/// equality over both fields.
/// </summary>
[EventName($"SecuritySystem.{nameof(AssignmentLocationUpdatedIntegrationEvent)}")]
public record AssignmentLocationUpdatedIntegrationEvent(Guid Id, string LocationName) : IntegrationEvent;

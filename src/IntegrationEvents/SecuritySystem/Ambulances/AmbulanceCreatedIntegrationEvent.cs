/*
 * Immutable positional record carrying a Guid id and three strings as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.Ambulances;

/// <summary>
/// The name becomes "SecuritySystem.AmbulanceCreatedIntegrationEvent", and nameof keeps it in step
/// with any type rename.
/// </summary>
[EventName($"SecuritySystem.{nameof(AmbulanceCreatedIntegrationEvent)}")]
public record AmbulanceCreatedIntegrationEvent(Guid Id, string VehicleType, string PlateNo, string Model) : IntegrationEvent;

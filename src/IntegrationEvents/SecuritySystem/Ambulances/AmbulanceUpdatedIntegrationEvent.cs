/*
 * Immutable record with a Guid id and three strings, raised as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.Ambulances;

/// <summary>
/// Resolves to "SecuritySystem.AmbulanceUpdatedIntegrationEvent"; nameof ties the string to this
/// type's name.
/// </summary>
[EventName($"SecuritySystem.{nameof(AmbulanceUpdatedIntegrationEvent)}")]
public record AmbulanceUpdatedIntegrationEvent(Guid Id, string VehicleType, string PlateNo, string Model) : IntegrationEvent;

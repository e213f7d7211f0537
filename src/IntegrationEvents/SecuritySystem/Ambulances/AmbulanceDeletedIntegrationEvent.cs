/*
 * Record with the same four values as the created and updated records, sent as an event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.Ambulances;

/// <summary>
/// Resolves to "SecuritySystem.AmbulanceDeletedIntegrationEvent"; only the suffix differs from the
/// sibling records.
/// </summary>
[EventName($"SecuritySystem.{nameof(AmbulanceDeletedIntegrationEvent)}")]
public record AmbulanceDeletedIntegrationEvent(Guid Id, string VehicleType, string PlateNo, string Model) : IntegrationEvent;

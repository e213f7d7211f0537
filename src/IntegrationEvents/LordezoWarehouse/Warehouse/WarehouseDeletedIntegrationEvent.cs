/*
 * Defines an immutable record that carries a deleted warehouse's identifier, code, name and
 * optional descriptive, location and settings fields as an event derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Warehouse;

/// <summary>
/// The attribute gives the event type a fixed string name that is separate from its C# type name.
/// </summary>
[EventName("LordezoWarehouse.WarehouseDeletedIntegrationEvent")]
public record WarehouseDeletedIntegrationEvent(
    Guid Id,
    string WarehouseCode,
    string WarehouseName,
    string? WarehouseDescription,
    string? WarehouseNumber,
    string? CountryId,
    string? CityId,
    string? Address,
    string? Responsible,
    bool? IsEnabled,
    string? Notes,
    string? PlaceId,
    string? PlaceName,
    double? Long,
    double? Lat,
    bool? ImpactOnhand,
    string? DisplayedStateForItems,
    Guid WarehouseTypeId,
    Dictionary<string, string>? CustomFields) : IntegrationEvent;

/*
 * Declares an immutable positional record, derived from IntegrationEvent, that carries a
 * warehouse's identifying, location and status values; all fields are nullable except Id,
 * WarehouseTypeId and CustomFields.
 */
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Warehouse
{
    /// <summary>
    /// Tags the record type with a fixed, prefixed name string.
    /// </summary>
    [EventName("LordezoWarehouse.WarehouseUpdatedIntegrationEvent")]
    public record WarehouseUpdatedIntegrationEvent(
        Guid Id,
        string? WarehouseCode,
        string? WarehouseName,
        string? WarehouseDescription,
        string?  WarehouseNumber,
        string?  CountryId,
        string?  CityId,
        string?  Address,
        string?  Responsible,
        bool? IsEnabled,
        string? Notes,
        string? PlaceId,
        string? PlaceName,
        double? Long,
        double? Lat,
        bool? ImpactOnhand,
        string?  DisplayedStateForItems,
        Guid  WarehouseTypeId,
        Dictionary<string,string> CustomFields
    ) : BuildingBlocks.EventBus.Events.IntegrationEvent;
}

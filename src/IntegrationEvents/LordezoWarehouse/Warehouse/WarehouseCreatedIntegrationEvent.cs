/*
 * A positional record carrying a newly created warehouse's details, derived from IntegrationEvent
 * so it can be sent as an event bus message under the name its attribute gives.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Warehouse;

/// <summary>
/// Record equality compares CustomFields by reference, so two events whose dictionaries hold the
/// same entries are still unequal.
/// </summary>
[EventName("LordezoWarehouse.WarehouseCreatedIntegrationEvent")]
public record WarehouseCreatedIntegrationEvent(Guid Id, 
    string WarehouseCode,
    string WarehouseName,
    string WarehouseDescription,
    string WarehouseNumber,
    string CountryId,
    string CityId,
    string Address,
    string Responsible,
    bool? IsEnabled,
    string Notes,
    string PlaceId, 
    string PlaceName, 
    double? Long, 
    double? Lat, 
    bool? ImpactOnhand, 
    string DisplayedStateForItems, 
    Guid WarehouseTypeId, 
    Dictionary<string, string> CustomFields) : IntegrationEvent;

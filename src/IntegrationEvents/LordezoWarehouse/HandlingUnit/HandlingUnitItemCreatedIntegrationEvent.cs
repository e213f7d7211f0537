/*
 * An immutable positional record holding the data for a newly created handling unit item. It is
 * published as an IntegrationEvent on the event bus.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.HandlingUnit;

/// <summary>
/// The event name is given explicitly, so renaming or moving the record does not change it.
/// </summary>
[EventName("LordezoWarehouse.HandlingUnitItemCreatedIntegrationEvent")]
public record HandlingUnitItemCreatedIntegrationEvent(
    Guid Id,
    long No,
    Guid HandlingUnitTypeId,
    Guid ItemId,
    Guid StorageUnitId,
    double Qty,
    double? Weight_KG,
    double? Height_M,
    double? Width_M,
    double? Length_M,
    string? Notes,
    bool? IsEnabled,
    Dictionary<string, string>? CustomFields
) : IntegrationEvent;

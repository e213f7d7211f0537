/*
 * Defines the integration event raised when an inventory adjustment is created, tagged with an
 * explicit event-bus name. Its positional record fields carry the adjustment's identity, warehouse
 * and location, workflow flags, notes and custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.InventoryAdjustmentCreatedIntegrationEvent")]
public record InventoryAdjustmentCreatedIntegrationEvent(
    Guid Id,
    long AdjustNo,
    DateTime AdjustTime,
    Guid AdjustmentReasonId,
    Guid WarehouseId,
    Guid? LocationId,
    string StateId,
    bool? IsConfirmed,
    bool? IsApproved,
    bool? IsRejected,
    bool? IsDiscarded,
    bool? IsReversed,
    bool? SentToApprove,
    Guid? ReverseOf,
    bool? IsEnabled,
    string Notes,
    Dictionary<string, string> CustomFields) : IntegrationEvent;

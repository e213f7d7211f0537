/*
 * Describes an inventory adjustment as a record (number, time, reason, warehouse, optional
 * location, workflow flags, notes and custom fields) that inherits IntegrationEvent and carries a
 * fixed EventName.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Every workflow flag is a nullable bool, so a flag can be absent rather than false.
/// </summary>
[EventName("LordezoWarehouse.InventoryAdjustmentStateChangedIntegrationEvent")]
public record InventoryAdjustmentStateChangedIntegrationEvent(
    Guid Id,
    long AdjustNo,
    DateTime AdjustTime,
    Guid AdjustmentReasonId,
    Guid WarehouseId,
    Guid? LocationId,
    string? StateId,
    bool? IsConfirmed,
    bool? IsApproved,
    bool? IsRejected,
    bool? IsDiscarded,
    bool? IsReversed,
    bool? SentToApprove,
    Guid? ReverseOf,
    bool? IsEnabled,
    string? Notes,
    Dictionary<string, string>? CustomFields) : IntegrationEvent
{
}

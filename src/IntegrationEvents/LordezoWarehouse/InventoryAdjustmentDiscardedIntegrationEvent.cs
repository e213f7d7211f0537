/*
 * Declares an immutable record carrying a warehouse inventory adjustment's details, tagged with a
 * fixed event name and derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Record equality compares every positional value, but CustomFields compares by dictionary
/// reference, so two events with equal contents can still differ.
/// </summary>
[EventName("LordezoWarehouse.InventoryAdjustmentDiscardedIntegrationEvent")]
public record InventoryAdjustmentDiscardedIntegrationEvent(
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
    System.Collections.Generic.Dictionary<string, string> CustomFields
) : IntegrationEvent;

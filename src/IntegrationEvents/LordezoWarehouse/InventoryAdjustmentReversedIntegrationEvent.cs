/*
 * Record carrying an inventory adjustment's data as an integration event, tagged with the event
 * name given in its EventName attribute.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;


/// <summary>
/// The nullable flags and Guids let a payload leave a value unset, so consumers must treat null
/// separately from false.
/// </summary>
[EventName("LordezoWarehouse.InventoryAdjustmentReversedIntegrationEvent")]
public record InventoryAdjustmentReversedIntegrationEvent(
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

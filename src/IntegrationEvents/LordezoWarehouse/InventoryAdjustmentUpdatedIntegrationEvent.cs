/*
 * Defines an immutable record describing an inventory adjustment's current values: its number,
 * time, reason, warehouse and optional location, state and flags, reversal link, notes and custom
 * fields. It derives from IntegrationEvent, so it is meant to be published as an event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// The name is a fixed literal, so renaming the record or moving its namespace leaves this string
/// unchanged; edit it by hand to keep the two in step.
/// </summary>
[EventName("LordezoWarehouse.InventoryAdjustmentUpdatedIntegrationEvent")]
[SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
public record InventoryAdjustmentUpdatedIntegrationEvent(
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
    Dictionary<string, string> CustomFields
    ) : IntegrationEvent;

/*
 * Describes a discarded inventory transfer between two warehouses as an immutable record derived
 * from IntegrationEvent, with its status flags, optional locations, notes and custom fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// The attribute gives the event an explicit name string that is separate from the record's type
/// name.
/// </summary>
[EventName("LordezoWarehouse.InventoryTransferDiscardedIntegrationEvent")]
public record InventoryTransferDiscardedIntegrationEvent
  (Guid Id,
    long TransNo,
    DateTime TransTime,
    Guid SourceWarehouseId,
    Guid TargetWarehouseId,
    Guid? SourceLocationId,
    Guid? TargetLocationId,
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

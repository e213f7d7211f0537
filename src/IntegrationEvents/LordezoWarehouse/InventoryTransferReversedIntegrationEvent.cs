using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Integration event fired when an <c>InventoryTransfer</c> is
/// reversed.
/// </summary>
[EventName("LordezoWarehouse.InventoryTransferReversedIntegrationEvent")]
public record InventoryTransferReversedIntegrationEvent(Guid Id, Int64 TransNo, DateTime TransTime, Guid SourceWarehouseId, Guid TargetWarehouseId, Guid? SourceLocationId, Guid? TargetLocationId, string StateId, bool? IsConfirmed, bool? IsApproved, bool? IsRejected, bool? IsDiscarded, bool? IsReversed, bool? SentToApprove, Guid? ReverseOf, bool? IsEnabled, string Notes, Dictionary<string,string> CustomFields) : IntegrationEvent(Id);

/*
 * Defines the immutable message published when a goods receipt is approved, carrying its header
 * fields, linked purchase order and custom fields on top of the IntegrationEvent base.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.GoodsReceipt;

/// <summary>
/// Omitted flags take defaults: isEnabled and isInWarehouse start true, the rest false, and both
/// link ids start null. Because the flags are nullable, a caller can still pass null explicitly.
/// </summary>
[EventName("LordezoPurchase.GoodsReceiptApprovedIntegrationEvent")]
public record GoodsReceiptApprovedIntegrationEvent(
    Guid Id,
    string seriesId,
    string series,
    string grnNo,
    string grnNoFull,
    Guid purchaseOrderId,
    string purchaseOrderNo,
    DateTime grnDate,
    string notes,
    string reference,
    string statusId,
    Dictionary<string, string> customFields,
    bool? isConfirmed = false,
    bool? isEnabled = true,
    bool? hasBackOrder = false,
    Guid? backOrderOf = null,
    bool? isInWarehouse = true,
    bool? isReturnOrder = false,
    Guid? returnOrderOf = null
) : IntegrationEvent;

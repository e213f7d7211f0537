/*
 * Carries a goods receipt's numbering, purchase order link, status, custom fields and flags as an
 * immutable record published on the event bus.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.GoodsReceipt;

/// <summary>
/// When the optional arguments are omitted, the receipt is unconfirmed, enabled, in the warehouse
/// and neither a back order nor a return order, and both link ids are null.
/// </summary>
[EventName("LordezoPurchase.GoodsReceiptStateChangedIntegrationEvent")]
public record GoodsReceiptStateChangedIntegrationEvent(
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
    Guid? returnOrderOf = null ) : IntegrationEvent;

/*
 * An immutable record describing a deleted goods receipt note, carrying its numbering, linked
 * purchase order, dates, status, custom fields and back-order and return-order links as an
 * integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.GoodsReceipt;

/// <summary>
/// The trailing nullable flags and links have defaults, so callers may omit them; passing null
/// explicitly stores null, not the default.
/// </summary>
[EventName("LordezoPurchase.GoodsReceiptDeletedIntegrationEvent")]
public record GoodsReceiptDeletedIntegrationEvent(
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

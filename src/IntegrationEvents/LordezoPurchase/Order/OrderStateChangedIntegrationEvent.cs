/*
 * Positional record that carries a purchase order's header state as an integration event, since it
 * derives from IntegrationEvent. Only Id, orderDate and supplierId are non-nullable; every other
 * field may be null, and the lowercase parameter names become public property names exactly as
 * written.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Order;

/// <summary>
/// nameof makes this string "LordezoPurchase.OrderStateChangedIntegrationEvent" at compile time, so
/// renaming the record changes the event name too.
/// </summary>
[EventName("LordezoPurchase." + nameof(OrderStateChangedIntegrationEvent))]
public record OrderStateChangedIntegrationEvent(
    Guid Id,
    string? seriesId,
    string? series,
    string? orderNo,
    DateTime orderDate,
    Guid supplierId,
    int? sourceDocumentId,
    Guid? sourceRecordId,
    string? sourceRecordNo,
    string? currencyId,
    string? paymentTermsId,
    string? deliveryTermsId,
    Guid? PurchaseRepresintativeId,
    DateTime? expectedDeliveryDate,
    string? shipmentReference,
    string? internalNotes,
    string? supplierNotes,
    string? targetWarehouseId,
    bool? isInclusiveTax,
    bool? discountAsOrderLevel,
    string? vatCodeId,
    decimal? totalAmount,
    decimal? totalTax,
    decimal? totalDiscount,
    string? reference,
    string? statusId,
    bool? sentToApprove,
    bool? isApproved,
    string? termsAndConditions,
    bool? isPercentageDiscount,
    double? discountValue,
    decimal? subTotal,
    decimal? taxValue,
    decimal? adjustment,
    bool? isDirectOrder,
    bool? isSubmitted,
    Dictionary<string, string?>? customFields
) : IntegrationEvent;

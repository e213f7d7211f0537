/*
 * Defines a positional record that carries a purchase order's header values, totals, status flags
 * and a string-keyed custom field map, and derives from the event bus's IntegrationEvent base
 * type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Order;

/// <summary>
/// Parameter names become public property names exactly as written, mixed casing included. Callers
/// that pass positional arguments depend on this order, so reordering or renaming parameters breaks
/// them.
/// </summary>
[EventName("LordezoPurchase.OrderUpdatedIntegrationEvent")]
public record OrderUpdatedIntegrationEvent(
    Guid Id,
    string seriesId,
    string series,
    string orderNo,
    DateTime orderDate,
    Guid supplierId,
    int? sourceDocumentId,
    Guid? sourceRecordId,
    string sourceRecordNo,
    string currencyId,
    string paymentTermsId,
    string deliveryTermsId,
    Guid? PurchaseRepresintativeId,
    DateTime? expectedDeliveryDate,
    string shipmentReference,
    string internalNotes,
    string supplierNotes,
    string targetWarehouseId,
    bool? isInclusiveTax,
    bool? discountAsOrderLevel,
    string vatCodeId,
    decimal? totalAmount,
    decimal? totalTax,
    decimal? totalDiscount,
    string reference,
    string statusId,
    bool? sentToApprove,
    bool? isApproved,
    string termsAndConditions,
    bool? isPercentageDiscount,
    double? discountValue,
    decimal? subTotal,
    decimal? taxValue,
    decimal? adjustment,
    bool? isDirectOrder,
    bool? isSubmitted,
    Dictionary<string, string> customFields
) : IntegrationEvent;

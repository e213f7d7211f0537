/*
 * Describes a deleted purchase order as an event record carrying its header data: identifiers,
 * supplier, source links, terms, warehouse, tax and discount settings, totals, approval flags and
 * optional custom fields. Positional parameters become init-only properties with the same names
 * and casing, and it derives from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Order;

/// <summary>
/// Attaches a fixed literal name to this event type, separate from the record's own type name.
/// </summary>
[EventName("LordezoPurchase.OrderDeletedIntegrationEvent")]
public record OrderDeletedIntegrationEvent(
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
    Dictionary<string, string>? customFields
) : IntegrationEvent;

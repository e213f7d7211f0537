/*
 * Carries a supplier credit's header data (numbering, source document links, currency and terms,
 * amounts, discount and approval flags) as an integration event for the event bus. Only Id,
 * creditDate and supplierId are non-nullable; every other field may be null.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.SupplierCredit;

/// <summary>
/// The attribute gives the event a fixed string name that stays the same if the record is renamed
/// or moved to another namespace.
/// </summary>
[EventName("LordezoPurchase.SupplierCreditCreatedIntegrationEvent")]
public record SupplierCreditCreatedIntegrationEvent
(
    Guid Id,
    string? seriesId,
    string? series,
    string? creditNo,
    DateTime creditDate,
    Guid supplierId,
    int? sourceDocumentId,
    Guid? sourceRecordId,
    string? sourceRecordNo,
    string? currencyId,
    string? paymentTermsId,
    string? deliveryTermsId,
    string? buyerId,
    string? internalNotes,
    string? supplierNotes,
    string? sourceWarehouseId,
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
    bool? isReturnOrder,
    decimal? adjustment,
    bool? isSubmitted
) : IntegrationEvent;

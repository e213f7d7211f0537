/*
 * Describes a supplier credit as a positional record, whose constructor parameters become
 * init-only properties holding its header, terms, notes, tax, discount and amount fields. The
 * record derives from IntegrationEvent. Most fields are nullable, so code that reads them must
 * allow for missing values.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.SupplierCredit;

/// <summary>
/// The event name is a fixed literal, so it stays the same even if this record is renamed or moved
/// to another namespace.
/// </summary>
[EventName("LordezoPurchase.SupplierCreditUpdatedIntegrationEvent")]
public record SupplierCreditUpdatedIntegrationEvent(
    Guid Id,
    string? seriesId,
    string? series,
    string? creditNo,
    DateTime creditDate,
    Guid supplierId,
    int? sourceDocumentId,
    Guid? sourceRecordId,
    string? sourceRecordNo,
    string currencyId,
    string paymentTermsId,
    string deliveryTermsId,
    string buyerId,
    string? internalNotes,
    string? supplierNotes,
    string sourceWarehouseId,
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
    bool? isSubmitted) : IntegrationEvent;

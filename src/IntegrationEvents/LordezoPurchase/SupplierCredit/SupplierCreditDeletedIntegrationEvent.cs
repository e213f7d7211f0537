/*
 * Defines an immutable positional record, derived from IntegrationEvent, that carries a deleted
 * supplier credit's header data: identifiers, supplier, terms, notes, approval flags and amounts.
 * Most flags and amounts are nullable, so code that reads them must handle null values.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.SupplierCredit;

/// <summary>
/// The attribute's name is a string literal, so it stays the same if the record type or its
/// namespace is renamed.
/// </summary>
[EventName("LordezoPurchase.SupplierCreditDeletedIntegrationEvent")]
public record SupplierCreditDeletedIntegrationEvent
   (
    Guid Id,
    string seriesId,
    string series,
    string creditNo,
    DateTime creditDate,
    Guid supplierId,
    int? sourceDocumentId,
    Guid? sourceRecordId,
    string sourceRecordNo,
    string currencyId,
    string paymentTermsId,
    string deliveryTermsId,
    string buyerId,
    string internalNotes,
    string supplierNotes,
    string sourceWarehouseId,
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
    bool? isReturnOrder,
    decimal? adjustment,
    bool? isSubmitted)
       : IntegrationEvent;

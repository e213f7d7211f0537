/*
 * Defines an immutable positional record, derived from IntegrationEvent, that carries a credit
 * document's header values, amounts and approval flags as one event message.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.SupplierCredit;

/// <summary>
/// Each positional parameter becomes a public init-only property with exactly its lowercase name,
/// and callers that pass arguments by position depend on this order, so reordering or renaming
/// parameters breaks them.
/// </summary>
[EventName("LordezoPurchase.SupplierCreditStateChangedIntegrationEvent")]
public record SupplierCreditStateChangedIntegrationEvent(Guid Id, string seriesId, string series, string creditNo, DateTime creditDate, Guid supplierId, int? sourceDocumentId, Guid? sourceRecordId, string sourceRecordNo, string currencyId, string paymentTermsId, string deliveryTermsId, string buyerId, string internalNotes, string supplierNotes, string sourceWarehouseId, bool? isInclusiveTax, bool? discountAsOrderLevel, string vatCodeId, decimal? totalAmount, decimal? totalTax, decimal? totalDiscount, string reference, string statusId, bool? sentToApprove, bool? isApproved, string termsAndConditions, bool? isPercentageDiscount, double? discountValue, decimal? subTotal, decimal? taxValue, bool? isReturnOrder, decimal? adjustment, bool? isSubmitted) : IntegrationEvent;

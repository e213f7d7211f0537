/*
 * Carries an approved purchase order as a positional record derived from IntegrationEvent, holding
 * its header details, totals, status flags, custom fields and a list of order item records.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Order;
/// <summary>
/// Each positional parameter becomes a public property under its exact name and casing. Only Id,
/// orderDate and supplierId are non-nullable, so consumers must handle null in every other value,
/// including customFields and Items.
/// </summary>
[EventName("LordezoPurchase.OrderApprovedIntegrationEvent")]
public record OrderApprovedIntegrationEvent(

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
		Dictionary<string, string?>? customFields,
		List<PurchaseOrderItemIntegrationRequest>? Items): IntegrationEvent;

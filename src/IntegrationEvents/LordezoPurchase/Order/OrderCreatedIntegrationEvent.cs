/*
 * Defines an immutable positional record that carries a purchase order's header data, amounts,
 * status flags and custom fields as an integration event, with its event name fixed by an
 * attribute.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Order;

/// <summary>
/// The event name is a fixed string literal, separate from the record's type name and namespace, so
/// renaming or moving the record leaves this name unchanged.
/// </summary>
[EventName("LordezoPurchase.OrderCreatedIntegrationEvent")]
public record OrderCreatedIntegrationEvent(Guid Id
                                            , string seriesId
                                            , string series
                                            , string orderNo
                                            , DateTime orderDate
                                            , Guid supplierId
                                            , int? sourceDocumentId
                                            , Guid? sourceRecordId
                                            , string sourceRecordNo
                                            , string currencyId
                                            , string paymentTermsId
                                            , string deliveryTermsId
                                            , Guid? PurchaseRepresintativeId
                                            , DateTime? expectedDeliveryDate
                                            , string shipmentReference
                                            , string internalNotes
                                            , string supplierNotes
                                            , string targetWarehouseId
                                            , bool? isInclusiveTax
                                            , bool? discountAsOrderLevel
                                            , string vatCodeId
                                            , decimal? totalAmount
                                            , decimal? totalTax
                                            , decimal? totalDiscount
                                            , string reference
                                            , string statusId
                                            , bool? sentToApprove
                                            , bool? isApproved
                                            , string termsAndConditions
                                            , bool? isPercentageDiscount
                                            , double? discountValue
                                            , decimal? subTotal
                                            , decimal? taxValue
                                            , decimal? adjustment
                                            , bool? isDirectOrder
                                            , bool? isSubmitted
                                            , Dictionary<string, string> customFields) : IntegrationEvent;

/*
 * Defines the message announcing a supplier change: a positional record deriving from
 * IntegrationEvent that carries the supplier's Guid identifier, its names and addresses, related
 * identifiers held as strings, a credit limit and a few optional flags.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Supplier;

/// <summary>
/// Each positional parameter becomes an init-only property with exactly this name and casing, so
/// renaming or reordering parameters changes both the constructor signature and the property names
/// that consumers read. The nullable decimal and bool parameters let a sender pass null, which
/// stays distinct from zero or false. The string given to EventName is attached to the type as
/// attribute metadata.
/// </summary>
[EventName("LordezoPurchase.SupplierUpdatedIntegrationEvent")]
public record SupplierUpdatedIntegrationEvent(Guid Id,
                                              string supplierCode,
                                              string supplierName,
                                              string secondLangName,
                                              string address,
                                              string secondLangAddress,
                                              string countryId,
                                              string cityId,
                                              string vatNo,
                                              string vatCodeId,
                                              string commercialRegister,
                                              string currencyId,
                                              string finGroupId,
                                              string supplierTypeId,
                                              string PurchaseRepresintativeId,
                                              decimal? creditLimit,
                                              string priceListId,
                                              bool? isEnabled,
                                              bool? enablePortal,
                                              bool? isFroozen , 
                                              string notes,
                                              string lineOfBusiness,
                                              string businessPartnerChannel,
                                              string businessPartnerType,
                                              string industryCodes , 
                                              string deliveryTerms, 
                                              string paymentTerms, 
                                              string salesTerritories ):IntegrationEvent;

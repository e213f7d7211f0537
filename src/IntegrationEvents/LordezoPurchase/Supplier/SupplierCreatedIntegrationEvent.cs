/*
 * Carries a new supplier's details as an immutable positional record that derives from
 * IntegrationEvent, and is tagged with a fixed event-name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Supplier;

/// <summary>
/// The attribute's string is separate from the type name, so renaming the record leaves it
/// unchanged. The nullable credit limit and flags can be left unset, which keeps them distinct from
/// zero or false.
/// </summary>
[EventName("LordezoPurchase.SupplierCreatedIntegrationEvent")]
public record SupplierCreatedIntegrationEvent(
    Guid Id,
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
    bool? isFroozen,
    string notes,
    string lineOfBusiness,
    string businessPartnerChannel,
    string businessPartnerType,
    string industryCodes,
    string deliveryTerms,
    string paymentTerms,
    string salesTerritories
) : IntegrationEvent;

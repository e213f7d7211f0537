/*
 * Declares the immutable message for a deleted supplier. It carries the supplier's Guid plus a
 * snapshot of its master data: codes, names, addresses, tax, currency, credit, status flags and
 * trade terms. It derives from IntegrationEvent and is tagged with a fixed event name string.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Supplier;
/// <summary>
/// Every field except Id is nullable, so consumers must handle any of them being null.
/// </summary>
[EventName("LordezoPurchase.SupplierDeletedIntegrationEvent")]
public record SupplierDeletedIntegrationEvent(
    Guid Id,
    string? supplierCode,
    string? supplierName,
    string? secondLangName,
    string? address,
    string? secondLangAddress,
    string? countryId,
    string? cityId,
    string? vatNo,
    string? vatCodeId,
    string? commercialRegister,
    string? currencyId,
    string? finGroupId,
    string? supplierTypeId,
    string? represintative,
    decimal? creditLimit,
    string? priceListId,
    bool? isEnabled,
    bool? enablePortal,
    bool? isFroozen,
    string? notes,
    string? lineOfBusiness,
    string? businessPartnerChannel,
    string? businessPartnerType,
    string? industryCodes,
    string? deliveryTerms,
    string? paymentTerms,
    string? salesTerritories) : IntegrationEvent;

/*
 * Holds an item's attributes, such as codes, names, stock limits, pricing, flags and linked
 * identifiers, as one immutable positional record that derives from IntegrationEvent, so it can be
 * used wherever an IntegrationEvent is expected.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse
{
    /// <summary>
    /// As a positional record, each parameter becomes an init-only property and equality compares
    /// every member. CustomFields is a Dictionary, so two events are equal only when they share the
    /// same dictionary instance, not merely equal contents. Most quantities, flags and references
    /// are nullable and may stay unset, while StateId, ItemMethodId and CanPlanned always hold a
    /// value.
    /// </summary>
    [EventName("LordezoWarehouse.ItemCreatedIntegrationEvent")]
    public record ItemCreatedIntegrationEvent(
        Guid Id,
        string ItemCode,
        string ItemName,
        string secondLangItemName,
        Guid ItemTypeId,
        Guid ItemGroupId,
        Guid UnitId,
        string Barcode,
        string CurrencyId,
        decimal? SaftyStock,
        decimal? ReorderPoint,
        decimal? MinOrderQty,
        bool? AllowPurchase,
        bool? AllowSell,
        decimal? Cost,
        Guid? DefaultSellUnitId,
        decimal? MaxSellDiscountPercent,
        bool? HasExpireDate,
        decimal? Weight,
        bool? MaintainStock,
        Guid? WarehouseId,
        decimal? MaxInventoryCapacity,
        int? SupplyDays,
        bool? IsLots,
        string PartNumber,
        string ManufacturerId,
        string ManufacturerNumber,
        string ManufacturerName,
        string VatCodeId,
        Guid? ProductTypeId,
        Guid? ProductLineId,
        Guid? ProductClassId,
        Guid? ProductCommodityId,
        Guid? SelectionCodeId,
        bool? IsPrimaryItem,
        bool? IsDemandForcast,
        bool? IsPhantom,
        int StateId,
        bool? Storable,
        bool? HasVariant,
        bool? AllowNigativeStock,
        bool? DeliveredBySupplier,
        string ImgUri,
        int ItemMethodId,
        bool? IsEnabled,
        string Notes,
        bool? IsSerial,
        bool? InspectionRequiredBeforePurchase,
        bool? InspectionRequiredBeforeDelivery,
        int? MinAllowedPeriod,
        decimal? StandardSellRate,
        int? WarrantyPeriod,
        bool? IsPurchase,
        Guid? SupplierId,
        bool CanPlanned,
        Dictionary<string, string> CustomFields) : IntegrationEvent;
}

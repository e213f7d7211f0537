/*
 * Defines an immutable message holding a full snapshot of a warehouse item, covering identifiers,
 * stock limits, sell and purchase flags, manufacturer data and custom fields; it derives from
 * IntegrationEvent so it can be handled as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Each positional parameter becomes a public init-only property with the same name, so
/// secondLangItemName keeps its lowercase spelling. Record equality compares every property, but
/// CustomFields is a Dictionary compared by reference, so two events with equal yet separate
/// dictionaries are unequal.
/// </summary>
[EventName("LordezoWarehouse.ItemDeletedIntegrationEvent")]
public record ItemDeletedIntegrationEvent(Guid Id
    , string ItemCode
    , string ItemName
    , string secondLangItemName                  
    , Guid ItemTypeId
    , Guid ItemGroupId
    , Guid UnitId
    , string Barcode
    , string CurrencyId
    , decimal? SaftyStock
    , decimal? ReorderPoint
    , decimal? MinOrderQty
    , bool? AllowPurchase
    , bool? AllowSell
    , decimal? Cost
    , Guid? DefaultSellUnitId
    , decimal? MaxSellDiscountPercent
    , bool? HasExpireDate
    , decimal? Weight
    , bool? MaintainStock
    , Guid? WarehouseId
    , decimal? MaxInventoryCapacity
    , int? SupplyDays
    , bool? IsLots
    , string PartNumber
    , string ManufacturerId
    , string ManufacturerNumber
    , string ManufacturerName
    , string VatCodeId
    , Guid? ProductTypeId
    , Guid? ProductLineId
    , Guid? ProductClassId
    , Guid? ProductCommodityId
    , Guid? SelectionCodeId
    , bool? IsPrimaryItem
    , bool? IsDemandForcast
    , bool? IsPhantom
    , int StateId
    , bool? Storable
    , bool? HasVariant
    , bool? AllowNigativeStock
    , bool? DeliveredBySupplier
    , string ImgUri
    , int ItemMethodId
    , bool? IsEnabled
    , string Notes
    , bool? IsSerial
    , bool? InspectionRequiredBeforePurchase
    , bool? InspectionRequiredBeforeDelivery
    , int? MinAllowedPeriod
    , decimal? StandardSellRate
    , int? WarrantyPeriod
    , Dictionary<string, string>? CustomFields
    ) : IntegrationEvent;

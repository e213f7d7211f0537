/*
 * Carries one inventory transaction detail line, with item, quantity, cost, warehouse and source
 * document, as an immutable message that derives from IntegrationEvent and is tagged with a fixed
 * event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Positional record parameters become init-only properties, so a received event can't be altered
/// and compares by value.
/// </summary>
[EventName("LordezoWarehouse.InventoryTransactionsDetailsCreatedIntegrationEvent")]
public record InventoryTransactionsDetailsCreatedIntegrationEvent(
    Guid Id,
    Guid InventoryTransactionId,
    Guid ItemId,
    Guid? ItemBatchId,
    Guid? HandlingUnitId,
    Guid UnitId,
    double ItemQty,
    double? QtyByItemUnit,
    Guid? ItemUnitId,
    decimal? CostPerUnit,
    string? CurrencyId,
    bool? IsInBound,
    Guid WarehouseId,
    Guid? LocationId,
    bool? WarehouseImpactOnStock,
    string? SourceDocument,
    Guid SourceRecordId,
    string? SourceRecordNo,
    double? LeadTimeInMinutes,
    DateTime TheDate) : IntegrationEvent;

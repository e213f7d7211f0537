/*
 * Announces that a stock entries rebuild started for a rebuild log id, with planned stock included
 * and an empty reason by default.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.StockEntriesRebuildStartedIntegrationEvent")]
public record StockEntriesRebuildStartedIntegrationEvent(long RebuildLogId, bool withPlannedStock = true, string RebuildReason = "")
    : IntegrationEvent;

/*
 * Carries a stock entries rebuild result: success flag, nullable rebuild id, rebuilt count, logs,
 * last transaction id and a nullable flag for updating only the count.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.StockEntriesRebuildedIntegrationEvent")]
public record StockEntriesRebuildedIntegrationEvent(bool IsSuccess, long? RebuildId, long RebuildedCount,
        string Logs, string LastTransactionId,bool? updateRebuildCountOnly)
    : IntegrationEvent;

/*
 * Positional record that carries a consumable processing's Guid ids, long process number, time and
 * currency id as an IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.ConsumableProcessingCreatedIntegrationEvent")]
public record ConsumableProcessingCreatedIntegrationEvent(
    Guid Id,
    long ProcessNo,
    Guid ConsumableRequestId,
    Guid AdjustmentReasonId,
    DateTime ProcessTime,
    string CurrencyId
) : IntegrationEvent;

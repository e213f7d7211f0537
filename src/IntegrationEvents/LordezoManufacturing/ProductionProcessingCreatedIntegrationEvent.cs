/*
 * Event carrying one processing record of a production order: item, cost, date, start time, and
 * optional unit, processed and rejected quantities.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoManufacturing;

[EventName($"LordezoManufacturing.{nameof(ProductionProcessingCreatedIntegrationEvent)}")]
public record ProductionProcessingCreatedIntegrationEvent(Guid ProductionOrderId, string ProductionOrderNo, Guid Id, Guid ItemId, decimal? Cost,
        DateTime TheDate, Guid? EffectiveUnitId,decimal? ProcessedQty ,Guid? WarehouseId, Guid? LocationId ,decimal? RejectedQty,
        Guid? RejectedWarehouseId, Guid? RejectedLocationId, DateTime StartTime) : IntegrationEvent;

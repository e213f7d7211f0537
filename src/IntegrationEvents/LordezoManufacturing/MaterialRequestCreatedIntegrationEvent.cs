/*
 * Immutable event record describing a new material request for a production order, with its
 * numbers, date and requested items.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoManufacturing;

[EventName("LordezoManufacturing.MaterialRequestCreatedIntegrationEvent")]
public record MaterialRequestCreatedIntegrationEvent(
    Guid ProductionOrderId,
    string ProductionOrderNo,
    Guid Id,
    string RequestNo,
    DateTime RequestDate,
    List<MaterialRequestItem> MaterialRequestItems) : IntegrationEvent;

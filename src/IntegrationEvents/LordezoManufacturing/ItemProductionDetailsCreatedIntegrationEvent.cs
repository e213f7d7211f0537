/*
 * Immutable event record carrying an item's unit and production cost as a double, published under
 * a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoManufacturing;

[EventName("LordezoManufacturing.ItemProductionDetailsCreatedIntegrationEvent")]
public record ItemProductionDetailsCreatedIntegrationEvent(Guid ItemId, Guid UnitId, double Cost)
    : IntegrationEvent;

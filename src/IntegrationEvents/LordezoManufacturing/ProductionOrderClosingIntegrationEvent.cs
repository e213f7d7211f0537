/*
 * Event reporting a production order's id, number, item and closed flag; the positional parameters
 * become init-only properties, including the lowercase fullNo.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoManufacturing;

[EventName($"LordezoManufacturing.{nameof(ProductionOrderClosingIntegrationEvent)}")]
public record ProductionOrderClosingIntegrationEvent(Guid Id, string fullNo, Guid ItemId, bool IsClosed) : IntegrationEvent;

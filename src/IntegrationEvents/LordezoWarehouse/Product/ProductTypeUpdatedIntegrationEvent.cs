/*
 * Integration event announcing an updated product type; it has the same fields as the deletion
 * event but is published under its own name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

[EventName("LordezoWarehouse.ProductTypeUpdatedIntegrationEvent")]
public record ProductTypeUpdatedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes, Dictionary<string, string> CustomFields)
    : IntegrationEvent;

/*
 * Integration event announcing a deleted product type, carrying its complete field set, including
 * custom fields, under the attribute's event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

[EventName("LordezoWarehouse.ProductTypeDeletedIntegrationEvent")]
public record ProductTypeDeletedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes, Dictionary<string, string> CustomFields)
    : IntegrationEvent;

/*
 * A positional integration event record carrying an id, code, description, optional enabled flag,
 * notes and a string-to-string custom field map.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

/// <summary>
/// Only the type and the attribute string differ from the class events; the six positional fields
/// match them in name, type and order.
/// </summary>
[EventName("LordezoWarehouse.ProductCommodityCreatedIntegrationEvent")]
public record ProductCommodityCreatedIntegrationEvent(
    Guid Id,
    string TheCode,
    string TheDescription,
    bool? IsEnabled,
    string Notes,
    Dictionary<string,string> CustomFields) : IntegrationEvent;

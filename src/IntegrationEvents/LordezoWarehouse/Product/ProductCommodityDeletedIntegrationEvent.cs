/*
 * An integration event record with the same six positional fields as the other product records,
 * under its own type and attribute name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

/// <summary>
/// Positional parameters become init-only properties, so they cannot be reassigned after
/// construction, but the contents of the CustomFields dictionary can still be changed.
/// </summary>
[EventName("LordezoWarehouse.ProductCommodityDeletedIntegrationEvent")]
public record ProductCommodityDeletedIntegrationEvent(
    Guid Id,
    string TheCode,
    string TheDescription,
    bool? IsEnabled,
    string Notes,
    Dictionary<string,string> CustomFields) : IntegrationEvent;

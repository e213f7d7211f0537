/*
 * Positional record carrying a commodity's Guid, code, description, nullable enabled flag, notes
 * and string-keyed custom fields, derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

/// <summary>
/// Record equality compares CustomFields by dictionary reference, not contents; IsEnabled may be
/// true, false or null.
/// </summary>
[EventName("LordezoWarehouse.ProductCommodityUpdatedIntegrationEvent")]
public record ProductCommodityUpdatedIntegrationEvent
(Guid Id, string TheCode, string TheDescription, bool ? IsEnabled, string Notes,
Dictionary<string, string> CustomFields) : IntegrationEvent;

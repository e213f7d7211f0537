/*
 * Positional record for a deleted product line, carrying the same fields as the created and
 * updated records.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

/// <summary>
/// Record equality compares CustomFields by dictionary reference, not contents; IsEnabled may be
/// true, false or null.
/// </summary>
[EventName("LordezoWarehouse.ProductLineDeletedIntegrationEvent")]
public record ProductLineDeletedIntegrationEvent(Guid Id, string TheCode, string TheDescription,
bool ? IsEnabled, string Notes,
Dictionary<string, string> CustomFields) : IntegrationEvent;

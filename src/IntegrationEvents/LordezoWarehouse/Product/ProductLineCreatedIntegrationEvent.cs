/*
 * Positional record carrying a new product line's Guid, code, description, nullable enabled flag,
 * notes and custom fields, derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

/// <summary>
/// The attribute string differs from the other records' only in its event suffix, so each event
/// type gets its own name.
/// </summary>
[EventName("LordezoWarehouse.ProductLineCreatedIntegrationEvent")]
public record ProductLineCreatedIntegrationEvent(Guid Id, string TheCode, string TheDescription, 
bool ? IsEnabled, string Notes,
Dictionary<string, string> CustomFields) : IntegrationEvent;

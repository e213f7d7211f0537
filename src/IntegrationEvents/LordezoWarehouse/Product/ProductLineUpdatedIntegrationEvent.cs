/*
 * Positional record for an updated product line, carrying its Guid, code, description, nullable
 * enabled flag, notes and custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

/// <summary>
/// The attribute string differs from the other records' only in its event suffix, so each event
/// type gets its own name.
/// </summary>
[EventName("LordezoWarehouse.ProductLineUpdatedIntegrationEvent")]
public record ProductLineUpdatedIntegrationEvent(Guid Id, string TheCode, string TheDescription,
bool ? IsEnabled, string Notes,
Dictionary<string, string> CustomFields) : IntegrationEvent;

/*
 * Immutable event record for a deleted item type, carrying the same full set of fields as the
 * created event rather than only its identifier.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// The event name differs from the created event's, so the two stay distinct.
/// </summary>
[EventName("LordezoWarehouse.ItemTypeDeletedIntegrationEvent")]
public record ItemTypeDeletedIntegrationEvent(Guid Id, string ItemTypeCode, string ItemTypeDescription, bool? AllowSell, bool? AllowPurchase, bool? MaintainStock, int? DefaultItemMethodId, bool? IsEnabled, string Notes, Dictionary<string, string> CustomFields) : IntegrationEvent;

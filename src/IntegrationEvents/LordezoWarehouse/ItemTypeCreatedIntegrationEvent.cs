/*
 * Immutable event record for a newly created item type, carrying its identifier, code,
 * description, sell, purchase and stock flags, default method id, notes and custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Every flag and the method id are nullable, so each can be absent.
/// </summary>
[EventName("LordezoWarehouse.ItemTypeCreatedIntegrationEvent")]
public record ItemTypeCreatedIntegrationEvent(Guid Id, string ItemTypeCode, string ItemTypeDescription, bool? AllowSell, bool? AllowPurchase, bool? MaintainStock, int? DefaultItemMethodId, bool? IsEnabled, string Notes, Dictionary<string, string> CustomFields) : IntegrationEvent;

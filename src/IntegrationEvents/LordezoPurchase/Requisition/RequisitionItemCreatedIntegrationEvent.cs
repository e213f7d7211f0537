/*
 * Immutable event record describing a newly created requisition item with its unit, warehouse,
 * pricing, quantity, description and custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Requisition;

[EventName("LordezoPurchase.RequisitionItemCreatedIntegrationEvent")]
public record RequisitionItemCreatedIntegrationEvent(Guid Id, string itemId, string itemUnitId, decimal price, long quantity, decimal amount, string warehouseId, string itemDesc, Dictionary<string, string> customFields) : IntegrationEvent;

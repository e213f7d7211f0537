/*
 * Immutable event record describing a deleted requisition item; its fields match the created and
 * updated item events in order and type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Requisition;

[EventName("LordezoPurchase.RequisitionItemDeletedIntegrationEvent")]
public record RequisitionItemDeletedIntegrationEvent(Guid Id, string itemId, string itemUnitId, decimal price, long quantity, decimal amount, string warehouseId, string itemDesc, Dictionary<string, string> customFields) : IntegrationEvent;

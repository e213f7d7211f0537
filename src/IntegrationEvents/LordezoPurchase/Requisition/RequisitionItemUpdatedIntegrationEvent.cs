/*
 * Immutable event record describing an updated requisition item, carrying the same fields in the
 * same order as the created and deleted events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Requisition;

[EventName("LordezoPurchase.RequisitionItemUpdatedIntegrationEvent")]
public record RequisitionItemUpdatedIntegrationEvent(Guid Id, string itemId, string itemUnitId, decimal price, long quantity, decimal amount, string warehouseId, string itemDesc, Dictionary<string, string> customFields) : IntegrationEvent;

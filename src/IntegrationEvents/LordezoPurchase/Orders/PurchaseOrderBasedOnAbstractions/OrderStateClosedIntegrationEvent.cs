/*
 * Carries a purchase order with its item list as one integration event; its shape matches the
 * approval-requested event, and only the names differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Orders.PurchaseOrderBasedOnAbstractions;

/// <summary>
/// Both attributes repeat one name string, so edit them together.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Purchase.OrderStateClosedIntegrationEvent")]
[EventName("Garbedex.Purchase.OrderStateClosedIntegrationEvent")]
public record OrderStateClosedIntegrationEvent(AbstractionPurchaseOrder Order
                                                , List<AbstractionPurchaseOrderItem> Items) : IntegrationEvent;

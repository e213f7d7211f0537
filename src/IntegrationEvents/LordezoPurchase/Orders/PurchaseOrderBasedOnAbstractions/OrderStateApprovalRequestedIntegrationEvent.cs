/*
 * Carries a purchase order with its item list as one integration event, named by the same string
 * in both attributes.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Orders.PurchaseOrderBasedOnAbstractions;

/// <summary>
/// Record equality compares Items by reference, and the list stays mutable despite the init-only
/// properties.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Purchase.OrderStateApprovalRequestedIntegrationEvent")]
[EventName("Garbedex.Purchase.OrderStateApprovalRequestedIntegrationEvent")]
public record OrderStateApprovalRequestedIntegrationEvent(AbstractionPurchaseOrder Order
                                                , List<AbstractionPurchaseOrderItem> Items) : IntegrationEvent;

/*
 * Declares the event that asks for approval of a sales order's state, carrying the order and its
 * items as the shared abstraction types.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesOrders;

/// <summary>
/// Both attributes are given the same event name string.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesOrderStateApprovalRequestedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesOrderStateApprovalRequestedIntegrationEvent")]
public record SalesOrderStateApprovalRequestedIntegrationEvent(
    AbstractionSalesOrder Order,
    List<AbstractionSalesOrderItem> Items
) : IntegrationEvent;

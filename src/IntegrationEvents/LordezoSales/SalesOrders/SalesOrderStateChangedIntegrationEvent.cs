/*
 * Announces that a sales order's state changed, sending the full order and items rather than only
 * the new state; its shape matches the created event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesOrders;

/// <summary>
/// Both attributes get the same name string here, as in every event file shown.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesOrderStateChangedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesOrderStateChangedIntegrationEvent")]
public record SalesOrderStateChangedIntegrationEvent(
    AbstractionSalesOrder Order,
    List<AbstractionSalesOrderItem> Items
) : IntegrationEvent;

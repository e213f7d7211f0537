/*
 * Declares a positional record, derived from IntegrationEvent, that carries one sales order and
 * its list of items for the closed state.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesOrders;

/// <summary>
/// Both attributes take the same literal name. Generated record equality compares Items by list
/// reference, not by the items inside.
/// </summary>
[EventName("Garbedex.Sales.SalesOrderStateClosedIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.SalesOrderStateClosedIntegrationEvent")]
public record SalesOrderStateClosedIntegrationEvent(AbstractionSalesOrder Order, List<AbstractionSalesOrderItem> Items) : IntegrationEvent
{
}

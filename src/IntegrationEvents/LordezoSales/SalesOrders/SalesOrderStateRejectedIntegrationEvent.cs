/*
 * Declares a positional record, derived from IntegrationEvent, that carries one sales order and
 * its list of items for the rejected state.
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
[EventName("Garbedex.Sales.SalesOrderStateRejectedIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.SalesOrderStateRejectedIntegrationEvent")]
public record SalesOrderStateRejectedIntegrationEvent(AbstractionSalesOrder Order, List<AbstractionSalesOrderItem> Items) : IntegrationEvent
{
}

/*
 * Declares a positional record, derived from IntegrationEvent, that carries one sales order and
 * its list of items for the cancelled state.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesOrders;

/// <summary>
/// Both attributes take the same literal name. Generated record equality compares Items by list
/// reference, so equal contents in separate lists are unequal.
/// </summary>
[EventName("Garbedex.Sales.SalesOrderStateCancelledIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.SalesOrderStateCancelledIntegrationEvent")]
public record SalesOrderStateCancelledIntegrationEvent(AbstractionSalesOrder Order, List<AbstractionSalesOrderItem> Items) : IntegrationEvent
{
}

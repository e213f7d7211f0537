/*
 * Declares a positional record, derived from IntegrationEvent, that carries one sales order and
 * its list of items for the confirmed state.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesOrders;

/// <summary>
/// Both attributes take the same literal name. The Items list stays mutable after construction,
/// since only the property reference is init-only.
/// </summary>
[EventName("Garbedex.Sales.SalesOrderStateConfirmedIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.SalesOrderStateConfirmedIntegrationEvent")]
public record SalesOrderStateConfirmedIntegrationEvent(AbstractionSalesOrder Order, List<AbstractionSalesOrderItem> Items) : IntegrationEvent
{
}

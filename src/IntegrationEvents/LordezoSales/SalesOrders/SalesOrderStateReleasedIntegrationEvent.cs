/*
 * Declares a positional record, derived from IntegrationEvent, that carries one sales order and
 * its list of items for the released state.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesOrders;

/// <summary>
/// Both attributes take the same literal name and apply to the record below despite the blank line.
/// Items compares by list reference in equality.
/// </summary>
[EventName("Garbedex.Sales.SalesOrderStateReleasedIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.SalesOrderStateReleasedIntegrationEvent")]

public record SalesOrderStateReleasedIntegrationEvent(AbstractionSalesOrder Order, List<AbstractionSalesOrderItem> Items) : IntegrationEvent
{
}

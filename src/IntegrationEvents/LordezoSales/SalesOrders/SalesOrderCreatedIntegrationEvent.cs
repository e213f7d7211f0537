/*
 * Announces a newly created sales order, carrying the order and its line items together in one
 * positional record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesOrders;

/// <summary>
/// Record equality compares Items by list reference, not by contents, so two events with equal
/// items can still be unequal.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesOrderCreatedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesOrderCreatedIntegrationEvent")]
public record SalesOrderCreatedIntegrationEvent(
    AbstractionSalesOrder Order,
    List<AbstractionSalesOrderItem> Items
) : IntegrationEvent;

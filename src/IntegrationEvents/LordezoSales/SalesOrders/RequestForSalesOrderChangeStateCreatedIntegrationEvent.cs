/*
 * Request message asking that a sales order change state, giving only the order id and the target
 * state as strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesOrders;

/// <summary>
/// Marked with RequestIntegrationEvent rather than AiAgentIntegrationEvent, which the other sales
/// events here use.
/// </summary>
[RequestIntegrationEvent("Garbedex.Sales.RequestForSalesOrderChangeStateCreatedIntegrationEvent")]
[EventName("Garbedex.Sales.RequestForSalesOrderChangeStateCreatedIntegrationEvent")]
public record RequestForSalesOrderChangeStateCreatedIntegrationEvent(
    string SalesOrderId,
    string ChangeState
) : IntegrationEvent;

/*
 * Announces that a sales quotation's state became closed, passing the quotation under Order and
 * its lines under Items.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

/// <summary>
/// Items is a mutable List, so a handler can alter the event's line items after receiving it.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesQuotationStateClosedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesQuotationStateClosedIntegrationEvent")]
public record SalesQuotationStateClosedIntegrationEvent(
    AbstractionSalesQuotation Order,
    List<AbstractionSalesQuotationItem> Items
) : IntegrationEvent;

/*
 * Defines the message for a sales quotation in the confirmed state, carrying the quotation as
 * Order plus its Items list.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

/// <summary>
/// The payload types match the other quotation events, so the type and its name string are what
/// distinguish this one.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesQuotationStateConfirmedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesQuotationStateConfirmedIntegrationEvent")]
public record SalesQuotationStateConfirmedIntegrationEvent(AbstractionSalesQuotation Order,
    List<AbstractionSalesQuotationItem> Items) : IntegrationEvent;

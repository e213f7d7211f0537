/*
 * Announces that a sales quotation's state became cancelled, using the same quotation-plus-items
 * payload as the other quotation state events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

/// <summary>
/// The name string differs from those of the other quotation state events only in its state word.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesQuotationStateCancelledIntegrationEvent")]
[EventName("Garbedex.Sales.SalesQuotationStateCancelledIntegrationEvent")]
public record SalesQuotationStateCancelledIntegrationEvent(
    AbstractionSalesQuotation Order,
    List<AbstractionSalesQuotationItem> Items
) : IntegrationEvent;

/*
 * Defines the message for a sales quotation that reached the approved state, sending its header
 * and items together.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

/// <summary>
/// As a positional record, Order and Items become init-only properties, and record equality
/// compares the Items list by reference rather than by its contents.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesQuotationStateApprovedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesQuotationStateApprovedIntegrationEvent")]
public record SalesQuotationStateApprovedIntegrationEvent(AbstractionSalesQuotation Order,
    List<AbstractionSalesQuotationItem> Items) : IntegrationEvent;

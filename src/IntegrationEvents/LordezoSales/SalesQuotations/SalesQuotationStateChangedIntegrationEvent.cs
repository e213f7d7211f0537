/*
 * Defines a general state-change message for a sales quotation, with the same Order and Items
 * payload as the sibling events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

/// <summary>
/// Only the type and the name strings set this event apart from its siblings, because the payload
/// shape is identical.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesQuotationStateChangedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesQuotationStateChangedIntegrationEvent")]
public record SalesQuotationStateChangedIntegrationEvent(AbstractionSalesQuotation Order,
    List<AbstractionSalesQuotationItem> Items) : IntegrationEvent;

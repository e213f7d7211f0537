/*
 * Defines the message for a newly created sales quotation, pairing the quotation header with its
 * line items.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

/// <summary>
/// Both attributes are given the same name string, as in each sibling quotation event in this
/// folder.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesQuotationCreatedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesQuotationCreatedIntegrationEvent")]
public record SalesQuotationCreatedIntegrationEvent(AbstractionSalesQuotation Order,
    List<AbstractionSalesQuotationItem> Items) : IntegrationEvent;

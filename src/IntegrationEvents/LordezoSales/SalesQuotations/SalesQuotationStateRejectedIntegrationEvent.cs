/*
 * Defines the message for a rejected sales quotation, holding its header and line items in one
 * record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

/// <summary>
/// Items is a mutable List, so changes made to that list after the event is built still show
/// through the event.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesQuotationStateRejectedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesQuotationStateRejectedIntegrationEvent")]
public record SalesQuotationStateRejectedIntegrationEvent(AbstractionSalesQuotation Order,
    List<AbstractionSalesQuotationItem> Items) : IntegrationEvent;

/*
 * Defines the message for a released sales quotation, with the quotation header as Order and its
 * items as Items.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

/// <summary>
/// The record derives from IntegrationEvent, so any members declared on that base travel alongside
/// this payload.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesQuotationStateReleasedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesQuotationStateReleasedIntegrationEvent")]
public record SalesQuotationStateReleasedIntegrationEvent(AbstractionSalesQuotation Order,
    List<AbstractionSalesQuotationItem> Items) : IntegrationEvent;

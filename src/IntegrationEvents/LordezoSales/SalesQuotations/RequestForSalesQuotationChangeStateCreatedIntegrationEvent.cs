/*
 * Declares a request integration event asking for a sales quotation's state to change. It carries
 * the quotation id and the target state as plain strings, and both attributes give it the same
 * name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

[RequestIntegrationEvent("Garbedex.Sales.RequestForSalesQuotationChangeStateCreatedIntegrationEvent")]
[EventName("Garbedex.Sales.RequestForSalesQuotationChangeStateCreatedIntegrationEvent")]
public record RequestForSalesQuotationChangeStateCreatedIntegrationEvent(
     string SalesQuotationId,
     string ChangeState)
     : IntegrationEvent;

/*
 * Announces that approval was requested for a sales quotation's state, carrying the quotation and
 * its items; the quotation sits in a property named Order.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.SalesQuotations;

/// <summary>
/// A with-expression copy of this record shares the same Items list, so changing the copy's list
/// also changes the original's.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.SalesQuotationStateApprovalRequestedIntegrationEvent")]
[EventName("Garbedex.Sales.SalesQuotationStateApprovalRequestedIntegrationEvent")]
public record SalesQuotationStateApprovalRequestedIntegrationEvent(
    AbstractionSalesQuotation Order,
    List<AbstractionSalesQuotationItem> Items
) : IntegrationEvent;

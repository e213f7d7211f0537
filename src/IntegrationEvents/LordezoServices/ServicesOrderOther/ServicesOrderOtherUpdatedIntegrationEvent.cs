/*
 * Defines a positional record, published as an integration event, that carries the full state of
 * an order line after an update: ids, codes, quantities and sales, cost and invoice amounts.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderOther;

/// <summary>
/// The record sends full values, not changed fields only. Its field order must match the deleted
/// event, which has the same parameters in the same order.
/// </summary>
[EventName("LordezoServices.ServicesOrderOtherUpdatedIntegrationEvent")]
public record ServicesOrderOtherUpdatedIntegrationEvent(
   Guid Id,
   string ServiceOrderId,
   int Line,
   int CostLineStatus,
   int CostType,
   string Description,
   decimal EstimatedQuantity,
   decimal ActualQuantity,
   string CostComponent,
   decimal TotalSalesAmount,
   decimal TotalCostAmount,
   decimal SalesInvoiceAmount,
   decimal CostInvoiceAmount) : IntegrationEvent;

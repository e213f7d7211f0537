/*
 * Defines a positional record, published as an integration event, that carries one order line's
 * identifier, line number, integer status and type codes, description, quantities and sales, cost
 * and invoice amounts.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderOther;

/// <summary>
/// The parameter list is the same, field for field, as the updated event's. CostLineStatus and
/// CostType are plain ints, so the record accepts any value without range checks.
/// </summary>
[EventName("LordezoServices.ServicesOrderOtherDeletedIntegrationEvent")]
public record ServicesOrderOtherDeletedIntegrationEvent(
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

/*
 * Declares an immutable event record for an Other line created on a service order, with its sales
 * and cost amounts.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderActivities;

/// <summary>
/// Status and cost type are integers and amounts are decimals, unlike the material event's strings.
/// </summary>
[EventName("LordezoServices.ServicesOrderOtherCreatedIntegrationEvent")]
public record ServicesOrderOtherCreatedIntegrationEvent(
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

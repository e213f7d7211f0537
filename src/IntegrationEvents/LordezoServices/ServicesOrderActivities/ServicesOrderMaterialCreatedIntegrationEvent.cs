/*
 * Declares an immutable event record describing a material line created on a service order.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderActivities;

/// <summary>
/// Quantities, prices and amounts here are strings, so readers must parse them.
/// </summary>
[EventName("LordezoServices.ServicesOrderMaterialCreatedIntegrationEvent")]
public record ServicesOrderMaterialCreatedIntegrationEvent(
    Guid Id,
    int Line,
    string Item,
    string Stockonhand,
    string Unit,
    string Price,
    string EstimatedQuantity,
    string ActualQuantity,
    string Amount,
    string CostLineStatus,
    string TotalSalesAmount,
    string SalesInvoiceAmount) : IntegrationEvent;

/*
 * Positional record holding a deleted material line's values; stock, price, quantities and amounts
 * are all strings, so any arithmetic on them needs parsing first.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderMaterial;

[EventName("LordezoServices.ServicesOrderMaterialDeletedIntegrationEvent")]
public record ServicesOrderMaterialDeletedIntegrationEvent(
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

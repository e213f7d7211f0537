/*
 * Carries a material line's values after an update, with the same twelve parameters, in the same
 * order and of the same types, as the deleted-line event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderMaterial;

/// <summary>
/// Only the record type and this name string differ from the deleted-line event.
/// </summary>
[EventName("LordezoServices.ServicesOrderMaterialUpdatedIntegrationEvent")]
public record ServicesOrderMaterialUpdatedIntegrationEvent(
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

/*
 * Integration event asking for planned stock to be created for one module document record, with
 * its line items.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.PlannedStock;

[EventName("LordezoWarehouse.CreatePlannedStockIntegrationEvent")]
public record CreatePlannedStockIntegrationEvent(Guid Id, string ModuleName, string DocCode, string RecordId)
    : IntegrationEvent
{
    /// <summary>
    /// Settable rather than positional, so it is null until assigned after construction.
    /// </summary>
    public List<SavePlannedStockItemRequest> lstItems { get; set; }
}

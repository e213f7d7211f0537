/*
 * Defines an integration event record carrying a list of stock entries plus origin and type
 * strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.InventoryStock;

[EventName("LordezoWarehouse.StockEntryCreatedV2IntegrationEvent")]
public record StockEntryCreatedV2IntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// All three properties are nullable and have no defaults, so a consumer can receive a missing
    /// list.
    /// </summary>
    public List<StockEntryDto>? StockEntries { get; set; }
    public string? TransactionOrigin { get; set; }
    public string? TransactionType { get; set; }
}

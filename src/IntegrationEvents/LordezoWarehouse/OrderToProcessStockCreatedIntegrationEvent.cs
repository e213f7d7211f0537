/*
 * Mutable record, derived from IntegrationEvent, announcing that a warehouse stock order to
 * process was created and linking it to its source order, module, source type and document code.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.OrderToProcessStockCreatedIntegrationEvent")]
public record OrderToProcessStockCreatedIntegrationEvent : IntegrationEvent
{
    public string SourceOrderId { get; set; } = default!;
    public string OrderToProcessId { get; set; } = default!;
    public EnumOrderModule SourceModule { get; set; }
    public EnumOrderSourceModel SourceType { get; set; }
    public string OrderDocCode { get; set; } = default!;
    /// <summary>
    /// Stays null until a producer assigns a dictionary; default! only silences the nullable
    /// warning.
    /// </summary>
    public Dictionary<string, object?> OtherProperties { get; set; } = default!;
}

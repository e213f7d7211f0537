/*
 * Declares two independent records: a mutable request describing one planned stock item, and a
 * positional integration event that names a record to delete by module name, document code and
 * record id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.PlannedStock;

/// <summary>
/// Request to save a planned stock item
/// </summary>
public record SavePlannedStockItemRequest
{
    public Guid ItemId { get; set; }
    public Guid UnitId { get; set; }
    /// <summary>
    /// The quantities are nullable, so an unset quantity stays distinct from an explicit zero.
    /// </summary>
    public decimal? OnOrderQty { get; set; }
    public decimal? AllocatedQty { get; set; }
    public decimal? BlockedQty { get; set; }
    public Guid WarehouseId { get; set; }
    public Guid? LocationId { get; set; }
    public Guid? BatchId { get; set; }
    public string? VariantId { get; set; }
    public DateTime? SchedualDate { get; set; }
    public virtual string? ItemGroupId { get; set; }
    public virtual string? ItemTypeId { get; set; }
    public virtual string? ItemGroupTypeId { get; set; }
    public virtual string? ProductTypeId { get; set; }
    public virtual string? ProductClassId { get; set; }
    public virtual string? ProductLineId { get; set; }
    public virtual string? SelectionCodeId { get; set; }
}

/// <summary>
/// The positional parameters become init-only properties, so the three values are fixed once the
/// event is constructed.
/// </summary>
[EventName("LordezoWarehouse.DeletePlannedStockIntegrationEvent")]
public record DeletePlannedStockIntegrationEvent(
    string ModuleName,
    string DocCode,
    string RecordId
) : IntegrationEvent;

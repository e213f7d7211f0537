/*
 * Describes one requested material line as a mutable record: item, unit, warehouse and quantity,
 * with batch and location left null when absent.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoManufacturing;

public record MaterialRequestItem
{
    public Guid Id { get; set; }
    public Guid ItemId { get; set; }
    public Guid? BatchId { get; set; }
    public Guid UnitId { get; set; }
    public Guid WarehouseId { get; set; }
    public Guid? LocationId { get; set; }
    public decimal Qty { get; set; }
    public decimal UnitFactor { get; set; }
}

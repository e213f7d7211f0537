/*
 * Mutable record holding the ids, date, issued quantity and unit factor of one entry tied to a
 * production order.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoManufacturing;

public record IssueDetails
{
    /// <summary>
    /// Members marked required must be set in an object initializer, or construction does not
    /// compile.
    /// </summary>
    public required Guid Id { get; set; }

    public required Guid ProductionOrderId { get; set; }

    public required Guid OrderBoMId { get; set; }

    public required Guid ItemId { get; set; }

    public required Guid UnitId { get; set; }

    /// <summary>
    /// Batch and location are nullable and may be left unset.
    /// </summary>
    public Guid? BatchId { get; set; }

    public required Guid WarehouseId { get; set; }

    public Guid? LocationId { get; set; }

    public required DateTime TheDate { get; set; }

    public required decimal IssuedQty { get; set; }
    public required decimal UnitFactor { get; set; }
}

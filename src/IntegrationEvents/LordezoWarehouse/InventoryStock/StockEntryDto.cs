/*
 * A mutable record for one stock entry. It records which item, warehouse and optional location,
 * batch or serial it concerns, its quantity and costs, and the stock transaction item that
 * produced it.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.InventoryStock;

public record StockEntryDto
{
    public Guid Id { get; set; }
    public int Sequence { get; set; }

    /// <summary>
    /// The transaction reference may be null, but the transaction item reference is always present
    /// as a non-null Guid.
    /// </summary>
    public Guid? StockTransactionId { get; set; }
    public Guid StockTransactionItemId { get; set; }

    public Guid StockEntityId { get; set; }
    public Guid ItemId { get; set; }
    public Guid WarehouseId { get; set; }
    public Guid? LocationId { get; set; }
    public Guid? BatchId { get; set; }
    public string? SerialNo { get; set; }

    public Guid StockUnitId { get; set; }
    public double Qty { get; set; }
    public double StockUnitCost { get; set; }

    public double? Price { get; set; }
    public double? RemainingQty { get; set; }

    /// <summary>
    /// This has no initializer, so a new instance holds null here until it is set.
    /// </summary>
    public string CorrelationalId { get; set; }
    public bool IsAdjustment { get; set; }
    public double MAUC { get; set; }

    public DateTime? TransactionTime { get; set; }
    public DateTime? ReceivedDate { get; set; }
}

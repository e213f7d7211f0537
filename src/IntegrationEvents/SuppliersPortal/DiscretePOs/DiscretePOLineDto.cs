/*
 * Holds one order line's values as a record of settable properties, with no logic or validation.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.DiscretePOs;

public record DiscretePOLineDto
{
    public string Id { get; set; }
    public string ParentId { get; set; }
    public string ItemId { get; set; }
    public string ItemCode { get; set; }
    public string SupplierItem { get; set; }
    public string SupplierWarehouse { get; set; }
    public string UnitId { get; set; }
    public string UnitCode { get; set; }
    public double Qty { get; set; }
    /// <summary>
    /// Nullable, so an unset shipped quantity stays distinct from zero.
    /// </summary>
    public double? ShippedQty { get; set; }
    public double Price { get; set; }
    /// <summary>
    /// Decimal here, while Qty and Price are double.
    /// </summary>
    public decimal ExchangeRate { get; set; }
    public DateTime DeliveryDate { get; set; }
    public string Notes { get; set; }
}

/*
 * Carries one purchase order line between services as a mutable record: the item, quantity and
 * price with their unit ids, warehouse, discount, VAT and expected delivery date.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Order;

public record PurchaseOrderItemIntegrationRequest
{
    public Guid Id { get; set; }
    public Guid orderId { get; set; }
    public string itemId { get; set; }
    public long quantity { get; set; } = 0;
    public string quantityUnitId { get; set; }
    public decimal price { get; set; } = 0;
    public string priceUnitId { get; set; }
    public decimal amount { get; set; } = 0;
    public string warehouseId { get; set; }
    /// <summary>
    /// The discount fields are nullable but start as false and zero, unlike the VAT fields below,
    /// which start null.
    /// </summary>
    public bool? isPercentageDiscount { get; set; } = false;
    public double? discountValue { get; set; } = 0;
    public double? discountTotal { get; set; } = 0;
    public string vatCodeId { get; set; }
    public double? vatValue { get; set; }
    public double? vatAmount { get; set; }
    public DateTime? expectedDeliveryDate { get; set; }
}

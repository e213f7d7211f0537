
/*
 * Describes one proposed purchase order line: item, unit, quantity, price and delivery date, with
 * separate notes and acceptance status for the customer and the supplier.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.ProposedPOs;

public record ProposedPOLineDto
{
    public string Id { get; set; }
    public string ParentId { get; set; }
    public string ItemId { get; set; }
    public string ItemCode { get; set; }
    public string SupplierWarehouse { get; set; }
    public string SupplierItem { get; set; }
    public string UnitId { get; set; }
    public string UnitCode { get; set; }
    public double Qty { get; set; }
    public double Price { get; set; }
    /// <summary>
    /// Only the exchange rate may be null, and it is a decimal while quantity and price are
    /// doubles.
    /// </summary>
    public decimal? ExchangeRate { get; set; }
    public DateTime DeliveryDate { get; set; }
    public string Notes { get; set; }
    public EnumCustomerAcceptance CustomerAcceptanceStatus { get; set; }
    public string SupplierNotes { get; set; }
    public EnumCustomerAcceptance SupplierAcceptanceStatus { get; set; }
}

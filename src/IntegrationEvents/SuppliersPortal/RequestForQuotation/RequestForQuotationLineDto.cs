/*
 * Describes one line of a request for quotation as a settable record that is carried in the
 * published event's Items list. It holds the customer's target values next to the supplier's
 * quoted ones, and each side has its own acceptance status of the same enum.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.RequestForQuotation;

public record RequestForQuotationLineDto
{
    public string Id { get; set; }
    
    public string ParentId { get; set; }
    
    public string ItemId { get; set; }
    
    public string ItemCode { get; set; }
    
    public string UnitId { get; set; }
    
    public string UnitCode { get; set; }
    
    public string ReferenceItemId { get; set; }
    
    public double TargetQty { get; set; }
    
    public double TargetPrice { get; set; }
    
    public DateTime RequiredDate { get; set; }
    
    public string Notes { get; set; }
    
    public EnumCustomerAcceptance CustomerAcceptanceStatus { get; set; }
    
    /// <summary>
    /// The quoted values are nullable and default to null, while the target quantity and price
    /// above default to zero when unset.
    /// </summary>
    public double? QuotedPrice { get; set; }
    
    public double? QuotedQty { get; set; }
    
    public DateTime? SupplierDeliveryDate { get; set; }
    
    public string? SupplierNotes { get; set; }
    
    public EnumCustomerAcceptance SupplierAcceptanceStatus { get; set; }
}

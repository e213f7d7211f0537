/*
 * Purchase order chain status, plus purchase order and inquiry contracts built on the shared
 * order-with-amount header.
 */
using System.ComponentModel.DataAnnotations;
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
/// <summary>
/// None is zero and the default; NoReceipt, PartialReceipt and FullReceipt follow as 1 to 3.
/// </summary>
public enum OrderChainStatus
{
    None,
    NoReceipt,
    PartialReceipt,
    FullReceipt,
}

/// <summary>
/// Adds supplier data, planning flags and invoice, receipt and payment tracking. SupplierId is a
/// non-nullable Guid, so an unset one is Guid.Empty. Receipts and Invoices are plain nullable
/// strings, and the contract fixes no format for them.
/// </summary>
public interface IAbstractionPurchaseOrder : IAbstractionOrderWithAmountHeader
{
    public Guid SupplierId { get; set; }
    [MaxLength(250)]
    public string? PartnerCode { get; set; }
    [MaxLength(255)]
    public string? ShipmentReference { get; set; }
    [MaxLength(255)]
    public string? SupplierNotes { get; set; }
    [MaxLength(255)]
    public string? OldWarehouseId { get; set; }
    public bool? IsAutoOrder { get; set; }
    public bool? IsPlannedOrder { get; set; }
    [MaxLength(255)]
    public string? PlanAdviceOrderId { get; set; }
    [MaxLength(255)]
    public string? OrderToProcessInventoryId { get; set; }
    public bool? HasInvoice { get; set; }
    public bool? InvoiceCreated { get; set; }
    public bool? HasPayment { get; set; }
    public bool? FullPayed { get; set; }
    public string? InvoiceState { get; set; }
    public string? ReceiptState { get; set; }
    public string? PaymentState { get; set; }
    public string? Receipts { get; set; }
    public string? Invoices { get; set; }
}
/// <summary>
/// An inquiry adds only a nullable ExpireDate to the shared amount header.
/// </summary>
public interface IAbstractionPurchaseInquiry : IAbstractionOrderWithAmountHeader
{
    public DateTime? ExpireDate { get; set; }
}

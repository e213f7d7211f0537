/*
 * Carries the data of a supplier purchase order as a record that adds supplier, warehouse,
 * location, invoice, receipt and payment fields to the inherited order-with-amount header.
 */
using System.ComponentModel.DataAnnotations;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;

public record AbstractionPurchaseOrder : CustomSharedLib.Abstractions.AbstractionOrderWithAmountHeader
{
    public Guid SupplierId { get; set; }
    /// <summary>
    /// The 250-character limit is only checked where DataAnnotations validation runs on the record;
    /// setting a longer value directly raises no error.
    /// </summary>
    [MaxLength(250)] public string? PartnerCode { get; set; }
    public string? ShipmentReference { get; set; }
    public string? SupplierNotes { get; set; }
    public string? OldWarehouseId { get; set; }
    /// <summary>
    /// These flags are nullable, so each one can be unset as well as true or false.
    /// </summary>
    public bool? IsAutoOrder { get; set; }
    public bool? IsPlannedOrder { get; set; }
    public string? PlanAdviceOrderId { get; set; }
    public string? OrderToProcessInventoryId { get; set; }
    public bool? HasInvoice { get; set; }
    public bool? InvoiceCreated { get; set; }
    public bool? HasPayment { get; set; }
    public bool? FullPayed { get; set; }
    /// <summary>
    /// The state fields are plain strings, and this record does not limit them to particular
    /// values.
    /// </summary>
    public string? InvoiceState { get; set; }
    public string? ReceiptState { get; set; }
    public string? PaymentState { get; set; }
    public string? IsLocked { get; set; }
    public Guid? LocationId { get; set; }
    public Guid? TargetWarehouseId { get; set; }
    public Guid? TargetLocationId { get; set; }
    public string? TargetLocationCode { get; set; }
    public string? TargetWarehouseCode { get; set; }
    public string? LocationCode { get; set; }
    public string? WarehouseCode { get; set; }
    /// <summary>
    /// Receipts and Invoices are each held in a single string, and the record sets no format for
    /// it.
    /// </summary>
    public string? Receipts { get; set; }
    public string? Invoices { get; set; }
}

/*
 * Sales quotation header built on the order-with-amount header, adding customer, PO, transaction
 * type and proforma fields. Most inherited recurring, return, warehouse and date properties are
 * overridden only to carry [NotMapped], so Entity Framework leaves them out of the quotation's
 * mapping while the type still exposes them. The constructor sets ProformaCreated to false, so a
 * new quotation starts with a definite flag rather than null.
 */
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

public record AbstractionSalesQuotation : AbstractionOrderWithAmountHeader
{
    public Guid CustomerId { get; set; }

    /// <summary>
    /// MaxLength feeds both data-annotation validation and the column length Entity Framework uses.
    /// </summary>
    [MaxLength(100)]
    public string CustomerNo { get; set; }

    [MaxLength(500)]
    public string CustomerPO { get; set; }

    public SalesTransactionType TransactionType { get; set; }
    public bool? ProformaCreated { get; set; }

    /// <summary>
    /// These auto-property overrides get their own backing fields, so any accessor logic in the
    /// base class is not run for these members.
    /// </summary>
    [NotMapped]
    public override bool? IsRecurring { get; set; }

    [NotMapped]
    public override DateTime? StartRecurring { get; set; }

    [NotMapped]
    public override DateTime? EndRecurring { get; set; }

    [NotMapped]
    public override Guid? RecurringProfileId { get; set; }

    [NotMapped]
    public override int? DaysCount { get; set; }

    [NotMapped]
    public override DateTime? NextExecution { get; set; }

    [NotMapped]
    public override bool? IsReturnOrder { get; set; }

    [NotMapped]
    public override string ReturnReason { get; set; }

    [NotMapped]
    public override string ReturnReference { get; set; }

    [NotMapped]
    public override Guid? ReturnReferenceId { get; set; }

    [NotMapped]
    public override Guid? WarehouseId { get; set; }

    [NotMapped]
    public override Guid? LocationId { get; set; }

    [NotMapped]
    public override Guid? TargetWarehouseId { get; set; }

    [NotMapped]
    public override Guid? TargetLocationId { get; set; }

    /// <summary>
    /// Unlike the auto-property overrides above, this one forwards to the base accessors, so base
    /// storage and logic still apply and only the mapping changes.
    /// </summary>
    [NotMapped]
    public override bool? HasInventoryProcess { get => base.HasInventoryProcess; set => base.HasInventoryProcess = value; }

    [NotMapped]
    public override DateTime? DueDate { get => base.DueDate; set => base.DueDate = value; }

    [NotMapped]
    public override bool? FullInventoryProcess { get => base.FullInventoryProcess; set => base.FullInventoryProcess = value; }

    public string PartnerCode { get; set; }

    public AbstractionSalesQuotation()
    {
        ProformaCreated = false;
    }
}

/*
 * Extends the order header with currency, tax, totals, discount, due-date, inventory, recurrence
 * and return fields. It only holds data: no property is derived from another, so SubTotal,
 * TaxTotal, DiscountTotal and TotalAmount must be kept consistent by whoever fills the record.
 */
using System.ComponentModel.DataAnnotations;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

public record AbstractionOrderWithAmountHeader : AbstractionOrderHeader
{
    /// <summary>
    /// MaxLength is a DataAnnotations rule applied by validators or schema mapping; a longer string
    /// can still be assigned.
    /// </summary>
    [MaxLength(255)]
    public virtual string CurrencyId { get; set; }
    /// <summary>
    /// The only initialized property: it defaults to 1 rather than 0, so a header built without a
    /// rate keeps a neutral multiplier.
    /// </summary>
    public virtual decimal ExchangeRate { get; set; } = 1;
    public virtual bool? IsInclusiveTax { get; set; }

    public virtual decimal? TaxTotal { get; set; }

    public virtual decimal? SubTotal { get; set; }
    public virtual decimal? TotalAmount { get; set; }
    public virtual bool? DiscountAsOrderLevel { get; set; }
    public virtual bool? IsPercentageDiscount { get; set; }
    public virtual decimal? DiscountPercent { get; set; }
    public virtual decimal? DiscountTotal { get; set; } 
    public virtual DateTime? DueDate { get; set; }
    public virtual bool? HasInventoryProcess { get; set; }
    public virtual bool? FullInventoryProcess { get; set; }
    
    public virtual bool? IsRecurring { get; set; }
    public virtual DateTime? StartRecurring { get; set; }
    public virtual DateTime? EndRecurring { get; set; }
    public virtual Guid? RecurringProfileId { get; set; }
    public virtual int? DaysCount { get; set; }
    public virtual DateTime? NextExecution { get; set; }
    public virtual bool? IsReturnOrder { get; set; }
    [MaxLength(255)]
    public virtual string? ReturnReason { get; set; }
    [MaxLength(255)]
    public virtual string? ReturnReference { get; set; }
    public virtual Guid? ReturnReferenceId { get; set; }
    /// <summary>
    /// Unlike the other members it is not virtual, so derived records cannot override it.
    /// </summary>
    [MaxLength(250)]
    public string? CurrencyCode { get; set; }
}

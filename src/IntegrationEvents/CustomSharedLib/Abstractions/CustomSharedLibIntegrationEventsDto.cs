/*
 * Interfaces that layer the shared order contracts. The approval state comes first, then the
 * header adds numbering, source links, terms and locations. The amount header adds currency,
 * totals, discounts, recurrence and return data. Lines follow the same split: a base line and a
 * line with pricing and VAT. All are aggregates keyed by Guid.
 */
using System.ComponentModel.DataAnnotations;
using BuildingBlocks.Core.Model;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

/// <summary>
/// Approval is a State string plus nullable flags and dates; a null flag adds a third "not set"
/// value besides true and false. MaxLength sits on the interface members, and standard reflection
/// on an implementing class's property does not return it. It therefore takes effect only where the
/// interface member itself is read.
/// </summary>
public interface IAbstractionOrderHasApproval : IAggregate<Guid>
{
	[MaxLength(100)]
	public string? State { get; set; }
	/// <summary>
	/// DisplayedState, CanCancel, CanClose and CanUnApprove are get-only here: the contract only
	/// needs reading, and an implementer may still add a setter.
	/// </summary>
	[MaxLength(100)]
	public string DisplayedState { get; }
	[MaxLength(100)]
	public string StateId { get; set; }
	public bool? SentToApprove { get; set; }
	public bool? IsConfirmed { get; set; }
	public bool? IsRejected { get; set; }
	public bool? IsCancelled { get; set; }
	public bool? IsApproved { get; set; }
	public bool? IsReleased { get; set; }
	public bool? IsClosed { get; set; }
	public bool? IsLocked { get; set; }
	public DateTime? ReleasedDate { get; set; }
	public DateTime? ApprovedDate { get; set; }
	public DateTime? ClosedDate { get; set; }
	public DateTime? CancelledDate { get; set; }
	public bool CanCancel { get; }
	public bool CanClose { get; }
	[MaxLength(255)]
	public string? CancelReason { get; set; }
	public bool CanUnApprove { get; }
	[MaxLength(255)]
	public string? ApprovalInstanceId { get; set; }
}
/// <summary>
/// References appear both as ids (Guid or string) and as matching codes, and the contract does
/// nothing to keep an id and its code in step.
/// </summary>
public interface IAbstractionOrderHeader : IAbstractionOrderHasApproval
{
	public string? SeriesId { get; set; }
	public string? Series { get; set; }
	public string? OrderNo { get; set; }
	public string? FullNo { get; set; }

	public string? SourceModule { get; set; }
	public string? SourceDocCode { get; set; }
	/// <summary>
	/// The source is referenced by an int SourceDocumentId and a string SourceRecordId, two
	/// differently typed keys.
	/// </summary>
	public int? SourceDocumentId { get; set; }
	public string? SourceRecordId { get; set; }
	public string? SourceRecordNo { get; set; }

	public string? PaymentTermsId { get; set; }
	public string? DeliveryTermsId { get; set; }
	/// <summary>
	/// OrderDate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
	/// than null.
	/// </summary>
	public DateTime OrderDate { get; set; }
	public DateTime? SchedualDate { get; set; }
	public string? Notes { get; set; }
	public string? Reference { get; set; }
	public string? Reference2 { get; set; }
	public Dictionary<string, string>? CustomFields { get; set; }

	public Guid? WarehouseId { get; set; }
	public Guid? LocationId { get; set; }
	public Guid? TargetWarehouseId { get; set; }
	public Guid? TargetLocationId { get; set; }
	public string? TermsAndConditions { get; set; }
	public string? CorrelationalId { get; set; }
	public string? RepresintativeId { get; set; }
	public int? PaymentTermNumberOfDays { get; set; }
	public string? RepresintativeCode { get; set; }
	public string? WarehouseCode { get; set; }
	public string? LocationCode { get; set; }
	public string? TargetWarehouseCode { get; set; }
	public string? TargetLocationCode { get; set; }
	public string? PaymentTermCode { get; set; }
	public string? DeliveryTermCode { get; set; }
	public int? Prints { get; set; }
}

/// <summary>
/// Listing IAbstractionOrderHasApproval again adds no members, since IAbstractionOrderHeader
/// already derives from it. ExchangeRate is a plain decimal, so an unset value is 0.
/// </summary>
public interface IAbstractionOrderWithAmountHeader : IAbstractionOrderHeader, IAbstractionOrderHasApproval
{
	public string? CurrencyId { get; set; }
	public decimal ExchangeRate { get; set; }
	public bool? IsInclusiveTax { get; set; }
	public decimal? TaxTotal { get; set; }
	public decimal? SubTotal { get; set; }
	public decimal? TotalAmount { get; set; }
	public bool? DiscountAsOrderLevel { get; set; }
	public bool? IsPercentageDiscount { get; set; }
	public decimal? DiscountPercent { get; set; }
	public decimal? DiscountTotal { get; set; }
	public DateTime? DueDate { get; set; }
	public bool? HasInventoryProcess { get; set; }
	public bool? FullInventoryProcess { get; set; }
	/// <summary>
	/// The recurrence values are independent nullable properties; the interface ties none of them
	/// together.
	/// </summary>
	public bool? IsRecurring { get; set; }
	public DateTime? StartRecurring { get; set; }
	public DateTime? EndRecurring { get; set; }
	public Guid? RecurringProfileId { get; set; }
	public int? DaysCount { get; set; }
	public DateTime? NextExecution { get; set; }
	public bool? IsReturnOrder { get; set; }
	public string? ReturnReason { get; set; }
	public string? ReturnReference { get; set; }
	public Guid? ReturnReferenceId { get; set; }
	public string? CurrencyCode { get; set; }
}

/// <summary>
/// OrderId, ItemId and UnitId are non-nullable Guids, so an unset one is Guid.Empty; Qty and
/// UnitFactor default to 0.
/// </summary>
public interface IAbstractionOrderLine : IAggregate<Guid>
{
	public Guid OrderId { get; set; }
	public int? LineNo { get; set; }
	public Guid ItemId { get; set; }
	public string? ItemDesc { get; set; }
	public decimal Qty { get; set; }
	public Guid UnitId { get; set; }
	public decimal UnitFactor { get; set; }
	public Guid? WarehouseId { get; set; }
	public Guid? LocationId { get; set; }
	public DateTime? SchedualDate { get; set; }
	public decimal? ProcessedQty { get; set; }
	public Dictionary<string, string>? CustomFields { get; set; }
	public string? ItemCode { get; set; }
	public string? UnitCode { get; set; }
	public string? WarehouseCode { get; set; }
	public string? LocationCode { get; set; }
	public string? CorrelationalId { get; set; }
}
/// <summary>
/// TotalAmount is get-only and nullable, so an implementation supplies or computes it and may
/// return null.
/// </summary>
public interface IAbstractionOrderLineWithAmount : IAbstractionOrderLine
{
	public decimal Price { get; set; }
	public decimal NetPrice { get; set; }
	public Guid? PriceUnitId { get; set; }
	public decimal? PriceUnitFactor { get; set; }
	public decimal Amount { get; set; }
	public decimal? DiscountPercent { get; set; }
	public decimal? DiscountAmount { get; set; }
	public string? VatCodeId { get; set; }
	public decimal? VatPercent { get; set; }
	public decimal? VatAmount { get; set; }
	public decimal? TotalAmount { get; }
	public Guid? TargetWarehouseId { get; set; }
	public Guid? TargetLocationId { get; set; }
	public string? TargetWarehouseCode { get; set; }
	public string? TargetLocationCode { get; set; }
	public string? VatCode { get; set; }
	public string? PriceUnitCode { get; set; }
}

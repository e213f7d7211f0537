/*
 * Defines a purchase inquiry line record that overrides the base order-line members so that
 * pricing, VAT and source warehouse stay mapped, while processed quantity and target or source
 * location fields are marked not mapped.
 */
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;

public record AbstractionIPurchaseInquiryItem : AbstractionOrderLineWithAmount
{
    public override DateTime? SchedualDate { get; set; }
    public override decimal Price { get; set; }
    public override decimal NetPrice { get; set; }
    public override Guid? PriceUnitId { get; set; }
    public override decimal? PriceUnitFactor { get; set; }
    public override decimal Amount { get; set; }
    /// <summary>
    /// Discounts start at 0, not null.
    /// </summary>
    public override decimal? DiscountPercent { get; set; } = 0;
    public override decimal? DiscountAmount { get; set; } = 0;
    [MaxLength(255)]
    public override string? VatCodeId { get; set; }
    public override decimal? VatPercent { get; set; }
    public override decimal? VatAmount { get; set; }
    /// <summary>
    /// Computed on each read, with null VAT counted as zero: Amount 100 and VatAmount null give
    /// 100.
    /// </summary>
    public override decimal? TotalAmount => Amount + (VatAmount ?? 0);

    /// <summary>
    /// The data-annotation attribute excludes these from schema mapping, so they hold values only
    /// in memory.
    /// </summary>
    [NotMapped]
    public override decimal? ProcessedQty { get; set; }
    [NotMapped]
    public override Guid? TargetWarehouseId { get; set; }
    [NotMapped]
    public override Guid? TargetLocationId { get; set; }
    [NotMapped]
    public override string? TargetLocationCode { get; set; }
    [NotMapped]
    public override string? TargetWarehouseCode { get; set; }

    /// <summary>
    /// Only the warehouse stays mapped; the location fields below are not.
    /// </summary>
    public override Guid? WarehouseId { get; set; }
    [NotMapped]
    public override Guid? LocationId { get; set; }
    [NotMapped]
    public override string? LocationCode { get; set; }
}

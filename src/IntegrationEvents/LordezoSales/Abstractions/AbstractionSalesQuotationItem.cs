/*
 * Sales quotation line built on the order-line-with-amount record, adding delivered quantity,
 * planned delivery date and notes. Target warehouse, target location and processed quantity are
 * overridden with [NotMapped] so Entity Framework excludes them from the line's mapping.
 */
using AbstractionOrderLineWithAmount = BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions.AbstractionOrderLineWithAmount;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;
public record AbstractionSalesQuotationItem : AbstractionOrderLineWithAmount
{
    public double DeliveredQty { get; set; }
    public DateTime? PlannedDeliveryDate { get; set; }

    [MaxLength(255)]
    public string Notes { get; set; }

    [NotMapped]
    public override Guid? TargetWarehouseId { get; set; }

    [NotMapped]
    public override Guid? TargetLocationId { get; set; }

    /// <summary>
    /// Forwards to the base accessors, so ProcessedQty keeps its base behaviour while being
    /// excluded from mapping.
    /// </summary>
    [NotMapped]
    public override decimal? ProcessedQty { get => base.ProcessedQty; set => base.ProcessedQty = value; }
}

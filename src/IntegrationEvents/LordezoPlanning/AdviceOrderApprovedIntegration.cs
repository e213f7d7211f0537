/*
 * Carries an approved order's identifiers, item, price, quantity, warehouse, partner and date data
 * as one record with value-based equality. Members marked required must be set in the object
 * initializer, and the other members default to null or false.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPlanning;
public record AdviceOrderApprovedIntegration
{
    public required Guid Id { get; set; }
    public Guid? ParentId { get; set; }
    public required string SeriesId { get; set; }
    public required string Series { get; set; }
    public required string OrderNo { get; set; }
    /// <summary>
    /// The length limit only applies when a validator reads data annotations; the record itself
    /// accepts longer strings.
    /// </summary>
    [MaxLength(100)]
    public required string OrderType { get; set; }
    public string? Description { get; set; }
    public required Guid SalesOrderLineId { get; set; }
    public required Guid SalesOrderId { get; set; }
    public required string StateId { get; set; }
    public required DateTime OrderDate { get; set; }
    public bool IsTransferred { get; set; }
    /// <summary>
    /// Stays true unless the sender sets it to false.
    /// </summary>
    public bool IsConfirmed { get; set; } = true;
    public required Guid ItemId { get; set; }
    public required double ItemPrice { get; set; }
    public required string CurrencyId { get; set; }
    public required Guid WarehouseId { get; set; }
    public Guid? FromWarehouseId { get; set; }
    public required Guid UnitId { get; set; }
    public required int PartnerType { get; set; }
    /// <summary>
    /// Nothing here ties CustomerId or SupplierId to PartnerType, so both may be null.
    /// </summary>
    public Guid? CustomerId { get; set; }
    public Guid? SupplierId { get; set; }
    public required double Qty { get; set; }
    public double? ProcessedQty { get; set; }
    public required DateTime StartDate { get; set; }
    /// <summary>
    /// No check keeps EndDate on or after StartDate.
    /// </summary>
    public required DateTime EndDate { get; set; }
}

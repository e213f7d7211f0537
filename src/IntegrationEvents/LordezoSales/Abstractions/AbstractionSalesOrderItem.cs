/*
 * Extends the amount-carrying order line with sales order details: target warehouse and location,
 * returned and invoiced quantities, text fields and two integer references. Each property stores
 * and returns its own private field without checks.
 */
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

public record AbstractionSalesOrderItem : AbstractionOrderLineWithAmount
{
    private Guid? _targetWarehouseId;
    private Guid? _targetLocationId;
    /// <summary>
    /// Null means no value given, which is distinct from 0; nothing here compares returned or
    /// invoiced quantity with the line quantity.
    /// </summary>
    private decimal? _returnedQty;
    private decimal? _invoicedQty;
    private string _description;
    private string _notes;
    private int _reference1;
    private int _reference2;

    /// <summary>
    /// NotMapped keeps the overridden target warehouse and location out of Entity Framework
    /// mapping, so they travel with the object but are not stored as columns.
    /// </summary>
    [NotMapped]
    public override Guid? TargetWarehouseId
    {
        get => _targetWarehouseId;
        set => _targetWarehouseId = value;
    }

    [NotMapped]
    public override Guid? TargetLocationId
    {
        get => _targetLocationId;
        set => _targetLocationId = value;
    }

    public decimal? ReturnedQty
    {
        get => _returnedQty;
        set => _returnedQty = value;
    }

    public decimal? InvoicedQty
    {
        get => _invoicedQty;
        set => _invoicedQty = value;
    }

    [MaxLength(255)]
    public string Description
    {
        get => _description;
        set => _description = value;
    }

    [MaxLength(255)]
    public string Notes
    {
        get => _notes;
        set => _notes = value;
    }

    /// <summary>
    /// Bounds are inclusive: -999 and 9999 pass validation, while 10000 or -1000 fail; Reference2
    /// has no such limit.
    /// </summary>
    [Range(-999, 9999)]
    public int Reference1
    {
        get => _reference1;
        set => _reference1 = value;
    }

    public int Reference2
    {
        get => _reference2;
        set => _reference2 = value;
    }
}

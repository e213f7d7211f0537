/*
 * One line of an order to be processed: the item, its quantity and units, pricing with discount
 * and VAT, the target warehouse and location, and classification codes. Lines travel in the stock
 * event's Items list, and each line holds its batch splits in Batches.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

public record OrderToProcessItemIntegrationDto
{
    public string SourceOrderItemId { get; set; } = default!; 

    public Guid ItemId { get; set; } 

    public decimal Qty { get; set; } 

    public Guid UnitId { get; set; } 

    public decimal Price { get; set; } 

    public decimal NetPrice { get; set; } 

    public decimal Amount { get; set; } 

    /// <summary>
    /// Both discount fields start at 0 instead of null, so a line built without them reads as
    /// undiscounted, though a sender can still set null.
    /// </summary>
    public decimal? DiscountPercent { get; set; } = 0;

    public decimal? DiscountAmount { get; set; } = 0;

    public string? VatCodeId { get; set; } 

    public decimal? VatPercent { get; set; } 

    public decimal? VatAmount { get; set; }

    public Guid WarehouseId { get; set; }

    public Guid? LocationId { get; set; }

    public DateTime? SchedualDate { get; set; }

    public Guid? PriceUnitId { get; set; }
    
    public decimal? UnitFactor { get; set; }
    
    public decimal? PriceUnitFactor { get; set; }

    public string? Reference1 { get; set; }
    public string? Reference2 { get; set; }
    public string? CorrelationalId { get; set; }
    public string? ItemGroupId { get; set; }
    public string? ItemGroupCode { get; set; }
    public int? LineNo { get; set; }

    public virtual string? ItemTypeId { get; set; }

    public virtual string? ItemGroupTypeId { get; set; }

    public virtual string? ProductTypeId { get; set; }

    public virtual string? ProductClassId { get; set; }

    public virtual string? ProductLineId { get; set; }

    public virtual string? SelectionCodeId { get; set; }

    public virtual string? ItemTypeCode { get; set; }

    /// <summary>
    /// Batches has no initializer, so it stays null unless the sender sets it.
    /// </summary>
    public List<OrderToProcessItemBatchIntegrationDto> Batches { get; set; }
}

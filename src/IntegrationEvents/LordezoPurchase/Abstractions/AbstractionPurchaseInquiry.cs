/*
 * Defines a purchase-inquiry record that reuses the order-with-amount header but decides, property
 * by property, what a schema mapper stores. The tax, subtotal, total and discount fields stay
 * mapped. The due-date, inventory, recurring, return and warehouse/location fields are overridden
 * only to carry [NotMapped], so a mapper that honors it, such as Entity Framework Core, leaves
 * them out. ExpireDate is the only property the record adds.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;

public record AbstractionPurchaseInquiry: AbstractionOrderWithAmountHeader
{

    /// <summary>
    /// These amount overrides carry no [NotMapped], so they stay mapped; as auto-properties they
    /// hold their own storage instead of using the base accessors.
    /// </summary>
    public override bool?          IsInclusiveTax            { get; set; }
    public override decimal?       TaxTotal                  { get; set; }
    public override decimal?       SubTotal                  { get; set; }
    public override decimal?       TotalAmount               { get; set; }
    public override bool?          DiscountAsOrderLevel      { get; set; }
    public override bool?          IsPercentageDiscount      { get; set; }
    public override decimal?       DiscountPercent           { get; set; }
    public override decimal?       DiscountTotal             { get; set; }
    /// <summary>
    /// Every override from here through TargetLocationCode is skipped by the mapper.
    /// </summary>
    [NotMapped]
    public override DateTime?      DueDate                   { get; set; }
    [NotMapped]
    public override bool?          HasInventoryProcess       { get; set; }
    [NotMapped]
    public override bool?          FullInventoryProcess      { get; set; }
    [NotMapped]
    public override bool?          IsRecurring               { get; set; }
    [NotMapped]
    public override DateTime?      StartRecurring            { get; set; }
    [NotMapped]
    public override DateTime?      EndRecurring              { get; set; }
    [NotMapped]
    public override Guid?          RecurringProfileId        { get; set; }
    [NotMapped]
    public override int?           DaysCount                 { get; set; }
    [NotMapped]
    public override DateTime?      NextExecution             { get; set; }
    [NotMapped]
    public override bool?          IsReturnOrder             { get; set; }
    /// <summary>
    /// MaxLength still counts in data-annotation validation even though the column is unmapped.
    /// </summary>
    [MaxLength(255)]
    [NotMapped]
    public override string?        ReturnReason              { get; set; }
    [MaxLength(255)]
    [NotMapped]
    public override string?        ReturnReference           { get; set; }
    [NotMapped]
    public override Guid?          ReturnReferenceId         { get; set; }
    [NotMapped]
    public override Guid?          WarehouseId               { get; set; }
    [NotMapped]
    public override Guid?          LocationId                { get; set; }
    [NotMapped]
    public override Guid?          TargetWarehouseId         { get; set; }
    [NotMapped]
    public override Guid?          TargetLocationId          { get; set; }
    /// <summary>
    /// Unlike the auto-property overrides, these four forward to the base accessors, so base
    /// get/set behavior is kept and only [NotMapped] is added.
    /// </summary>
    [NotMapped]
    public override string?        WarehouseCode             { get => base.WarehouseCode; set => base.WarehouseCode = value; }
    [NotMapped]
    public override string?        LocationCode              { get => base.LocationCode; set => base.LocationCode = value; }
    [NotMapped]
    public override string?        TargetWarehouseCode       { get => base.TargetWarehouseCode; set => base.TargetWarehouseCode = value; }
    [NotMapped]
    public override string?        TargetLocationCode        { get => base.TargetLocationCode; set => base.TargetLocationCode = value; }
    /// <summary>
    /// New to this record and not marked, so it maps as a column.
    /// </summary>
    public          DateTime?      ExpireDate                { get; set; }


    /// <summary>
    /// A parameterless way for serializers or mappers to create the record.
    /// </summary>
    public AbstractionPurchaseInquiry() { }               
}

/*
 * Extends the base order line with price, discount, VAT and target warehouse and location data.
 * Each price unit, VAT and target reference has a code of up to 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions
{
    public record AbstractionOrderLineWithAmount : AbstractionOrderLine
    {
        /// <summary>
        /// Discounts start at 0 rather than null, so a new line reads as undiscounted; VAT fields
        /// get no such default.
        /// </summary>
        public AbstractionOrderLineWithAmount()
        {
            DiscountPercent = default(decimal);
            DiscountAmount = default(decimal);
        }

        public virtual decimal Price { get; set; }
        public virtual decimal NetPrice { get; set; }


        public virtual Guid? PriceUnitId { get; set; }

        public virtual decimal? PriceUnitFactor { get; set; }

        public virtual decimal Amount { get; set; }

        public virtual decimal? DiscountPercent { get; set; }
        public virtual decimal? DiscountAmount { get; set; }

        [MaxLength(255)]
        public virtual string VatCodeId { get; set; }
        public virtual decimal? VatPercent { get; set; }
        public virtual decimal? VatAmount { get; set; }

        /// <summary>
        /// Computed on each read, not stored: Amount 100 with VatAmount null gives 100, and with
        /// VatAmount 19 gives 119. The result is never null, and discounts are not part of the sum.
        /// </summary>
        public virtual decimal? TotalAmount => Amount + (VatAmount ?? 0m);

        /// <summary>
        /// Redeclares the base auto-property with its own storage, so access through a base-typed
        /// reference also reaches this property.
        /// </summary>
        public override DateTime? SchedualDate { get; set; }

        public override decimal? ProcessedQty { get; set; }


        public virtual Guid? TargetWarehouseId { get; set; }

        public virtual Guid? TargetLocationId { get; set; }

        [StringLength(255)]
        public virtual string TargetWarehouseCode { get; set; }

        [StringLength(255)]
        public virtual string TargetLocationCode { get; set; }

        [StringLength(255)]
        public virtual string VatCode { get; set; }

        [StringLength(255)]
        public virtual string PriceUnitCode { get; set; }
    }
}

/*
 * Defines an order line record that derives from Aggregate<Guid> and holds the item, quantity,
 * unit, warehouse, location and schedule for one line of an order. The item, unit, warehouse and
 * location references each have a matching string code of up to 255 characters. Its virtual
 * members can be redeclared by derived line records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BuildingBlocks.Core.Model;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions
{
    public record AbstractionOrderLine : Aggregate<Guid>
    {
        public Guid OrderId { get; set; }
        public int? LineNo { get; set; }

        [Required]
        public Guid ItemId { get; set; }

        [StringLength(255)]
        public string ItemDesc { get; set; }

        [Required]
        public decimal Qty { get; set; }

        [Required]
        public Guid UnitId { get; set; }

        public decimal UnitFactor { get; set; }

        public virtual Guid? WarehouseId { get; set; }

        public virtual Guid? LocationId { get; set; }

        public virtual DateTime? SchedualDate { get; set; }

        public virtual decimal? ProcessedQty { get; set; }

        /// <summary>
        /// Not initialized here, so it stays null until set; record equality compares this
        /// dictionary by reference, not by its contents.
        /// </summary>
        public Dictionary<string, string> CustomFields { get; set; }

        [StringLength(255)]
        public virtual string ItemCode { get; set; }


        [StringLength(255)]
        public virtual string UnitCode { get; set; }

        [StringLength(255)]
        public virtual string WarehouseCode { get; set; }

        [StringLength(255)]
        public virtual string LocationCode { get; set; }

        [StringLength(255)]
        public virtual string CorrelationalId { get; set; }
    }
}

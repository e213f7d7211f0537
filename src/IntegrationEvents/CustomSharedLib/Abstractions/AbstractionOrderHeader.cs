/*
 * Carries the header of an order as a record whose validation rules are declared through
 * data-annotation attributes. Every property is a plain pass-through to its own private backing
 * field, with no conversion or checks in the accessors. Length and presence limits are enforced
 * only when a validator reads the attributes. Approval data and the rest of the contract come from
 * the base record and the interface.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts.AttrsHelpers;

using System.ComponentModel.DataAnnotations;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions
{
    /// <summary>
    /// Record equality compares the backing fields declared here plus the base record's, and a
    /// with-expression copies them shallowly.
    /// </summary>
    public record AbstractionOrderHeader
         : AbstractionOrderHasApproval, IAbstractionOrderHeader
    {
		/// <summary>
		/// Each field backs exactly one property below, so generated equality and copying work on
		/// these fields, not on the properties.
		/// </summary>
		private string _seriesId;
		private string _series;
		private string _orderNo;
		private string _fullNo;
		private string _sourceModule;
		private string _sourceDocCode;
		private int? _sourceDocumentId;
		private string _sourceRecordId;
		private string _sourceRecordNo;
		private string _paymentTermsId;
		private string _deliveryTermsId;
		private DateTime _orderDate;
		private DateTime? _schedualDate;
		private string _notes;
		private string _reference;
		private string _reference2;
		private Dictionary<string, string> _customFields;
		private Guid? _warehouseId;
		private Guid? _locationId;
		private Guid? _targetWarehouseId;
		private Guid? _targetLocationId;
		private string _termsAndConditions;
		private string _correlationalId;
		private string _represintativeId;
		private int? _paymentTermNumberOfDays;
		private string _represintativeCode;
		private string _warehouseCode;
		private string _locationCode;
		private string _targetWarehouseCode;
		private string _targetLocationCode;
		private string _paymentTermCode;
		private string _deliveryTermCode;
		private int? _prints;

		/// <summary>
		/// Required rejects null and, with default settings, empty or whitespace-only strings;
		/// MaxLength counts characters, so 255 characters pass and 256 fail.
		/// </summary>
		[Required]
		[MaxLength(255)]
		public string SeriesId
		{
			get => _seriesId;
			set => _seriesId = value;
		}

		[Required]
		[MaxLength(255)]
		public string Series
		{
			get => _series;
			set => _series = value;
		}

		/// <summary>
		/// Besides the Required and length rules, OrderNo carries FieldSqlUnique, which none of the
		/// other properties here use.
		/// </summary>
		[Required]
		[FieldSqlUnique]
		[MaxLength(255)]
		public string OrderNo
		{
			get => _orderNo;
			set => _orderNo = value;
		}

		/// <summary>
		/// Virtual with no attributes, so a derived record may override it and no length or
		/// presence rule applies to it.
		/// </summary>
		public virtual string FullNo
		{
			get => _fullNo;
			set => _fullNo = value;
		}

		[MaxLength(255)]
		public virtual string SourceModule
		{
			get => _sourceModule;
			set => _sourceModule = value;
		}

		[MaxLength(255)]
		public virtual string SourceDocCode
		{
			get => _sourceDocCode;
			set => _sourceDocCode = value;
		}

		public virtual int? SourceDocumentId
		{
			get => _sourceDocumentId;
			set => _sourceDocumentId = value;
		}

		[MaxLength(255)]
		public virtual string SourceRecordId
		{
			get => _sourceRecordId;
			set => _sourceRecordId = value;
		}

		[MaxLength(255)]
		public virtual string SourceRecordNo
		{
			get => _sourceRecordNo;
			set => _sourceRecordNo = value;
		}

		[Required]
		[MaxLength(255)]
		public string PaymentTermsId
		{
			get => _paymentTermsId;
			set => _paymentTermsId = value;
		}

		[Required]
		[MaxLength(255)]
		public string DeliveryTermsId
		{
			get => _deliveryTermsId;
			set => _deliveryTermsId = value;
		}

		/// <summary>
		/// Being a non-nullable DateTime, an unset OrderDate holds DateTime.MinValue rather than
		/// null, and no attribute flags that.
		/// </summary>
		public DateTime OrderDate
		{
			get => _orderDate;
			set => _orderDate = value;
		}

		public DateTime? SchedualDate
		{
			get => _schedualDate;
			set => _schedualDate = value;
		}

		[MaxLength(255)]
		public string Notes
		{
			get => _notes;
			set => _notes = value;
		}

		[MaxLength(255)]
		public string Reference
		{
			get => _reference;
			set => _reference = value;
		}

		[MaxLength(255)]
		public string Reference2
		{
			get => _reference2;
			set => _reference2 = value;
		}

		/// <summary>
		/// A Dictionary is compared by reference in record equality, so two headers with equal
		/// entries in separate dictionaries are not equal, and a with-copy shares the same
		/// dictionary instance.
		/// </summary>
		public Dictionary<string, string> CustomFields
		{
			get => _customFields;
			set => _customFields = value;
		}

		public virtual Guid? WarehouseId
		{
			get => _warehouseId;
			set => _warehouseId = value;
		}

		public virtual Guid? LocationId
		{
			get => _locationId;
			set => _locationId = value;
		}

		public virtual Guid? TargetWarehouseId
		{
			get => _targetWarehouseId;
			set => _targetWarehouseId = value;
		}

		public virtual Guid? TargetLocationId
		{
			get => _targetLocationId;
			set => _targetLocationId = value;
		}

		[MaxLength(255)]
		public virtual string TermsAndConditions
		{
			get => _termsAndConditions;
			set => _termsAndConditions = value;
		}

		/// <summary>
		/// Allows 511 characters, unlike the 255 used for most other strings here.
		/// </summary>
		[MaxLength(511)]
		public string CorrelationalId
		{
			get => _correlationalId;
			set => _correlationalId = value;
		}

		[MaxLength(255)]
		public virtual string RepresintativeId
		{
			get => _represintativeId;
			set => _represintativeId = value;
		}

		public int? PaymentTermNumberOfDays
		{
			get => _paymentTermNumberOfDays;
			set => _paymentTermNumberOfDays = value;
		}

		[MaxLength(255)]
		public virtual string RepresintativeCode
		{
			get => _represintativeCode;
			set => _represintativeCode = value;
		}

		/// <summary>
		/// The code properties from here on cap at 250 characters, five fewer than the id and
		/// reference fields above, and null passes MaxLength.
		/// </summary>
		[MaxLength(250)]
		public virtual string WarehouseCode
		{
			get => _warehouseCode;
			set => _warehouseCode = value;
		}

		[MaxLength(250)]
		public virtual string LocationCode
		{
			get => _locationCode;
			set => _locationCode = value;
		}

		[MaxLength(250)]
		public virtual string TargetWarehouseCode
		{
			get => _targetWarehouseCode;
			set => _targetWarehouseCode = value;
		}

		[MaxLength(250)]
		public virtual string TargetLocationCode
		{
			get => _targetLocationCode;
			set => _targetLocationCode = value;
		}

		[MaxLength(250)]
		public virtual string PaymentTermCode
		{
			get => _paymentTermCode;
			set => _paymentTermCode = value;
		}

		[MaxLength(250)]
		public virtual string DeliveryTermCode
		{
			get => _deliveryTermCode;
			set => _deliveryTermCode = value;
		}

		/// <summary>
		/// Nullable with no range attribute, so null, zero or negative values all pass validation.
		/// </summary>
		public int? Prints
		{
			get => _prints;
			set => _prints = value;
		}

	}

}

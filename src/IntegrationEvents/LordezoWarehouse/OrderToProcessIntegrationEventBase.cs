using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;
using System.Text;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Base integration event for order-to-cash
/// </summary>
public record OrderToProcessIntegrationEventBase : IntegrationEvent
{
    /// <summary>
    /// Source system's order correlation identifier (maybe cart-id in case of e-commerce)
    /// Note: Generator Engine will request this SourceSeriesId to User for selection.
    /// </summary>
    public string? SourceSeriesId { get; set; }
    public string? SourceSeries { get; set; }
    /// <summary>
    /// Unique identifier from the source system (e.g., ERP system)
    /// </summary>
    public string? SourceOrderId { get; set; }

    /// <summary>
    /// Source system's order reference number (e.g., order no in ERP from source system)
    /// </summary>
    public string? SourceOrderNo { get; set; }

    /// <summary>
    /// Order date from the source system (e.g., order date in ERP from source system)
    /// </summary>
    public DateTime? SourceOrderDate { get; set; }

    /// <summary>
    /// Source module of order Inventory, Sales, Procurement or shopping cart process. 
    /// Default is Sales order.
    /// </summary>
    public EnumOrderModule SourceModule { get; set; }

    /// <summary>
    /// Source type of module products, services, customer visits, deposits etc.
    /// </summary>
    public EnumOrderSourceModel SourceType { get; set; }

    /// <summary>
    /// Document reference code for the order
    /// </summary>
    public string? OrderDocCode { get; set; } = string.Empty;

    /// <summary>
    /// Type of business entity (Customer, Vendor, etc.)
    /// </summary>
    public EnumOrderPartyType PartyType { get; set; }

    /// <summary>
    /// Unique identifier of the business partner
    /// </summary>
    public string? PartyId { get; set; } = string.Empty;

    /// <summary>
    /// Business partner code (customer code, vendor code etc. - using all target system for mapping with our systems)
    /// </summary>
    public string? PartyCode { get; set; }

    /// <summary>
    /// Business partner reference ID (customer code, vendor code - need to check in our systems)
    /// </summary>
    public string? PartyReference { get; set; }

    /// <summary>
    /// Default currency of the order
    /// </summary>
    public string? CurrencyId { get; set; } = string.Empty;

    /// <summary>
    /// Default currency code of the order
    /// </summary>
    public string? CurrencyCode { get; set; } = string.Empty;

    /// <summary>
    /// Delivery terms (shipping conditions)
    /// </summary>
    public string? DeliveryTermsId { get; set; }

    /// <summary>
    /// Delivery terms code (shipping conditions codes)
    /// </summary>
    public string? DeliveryTermsCode { get; set; }

    /// <summary>
    /// Payment terms for the order
    /// </summary>
    public string? PaymentTermsId { get; set; }

    /// <summary>
    /// Payment terms code (not term description) for the order
    /// Need to refer our system for payment term code
    /// </summary>
    public string? PaymentTermsCode { get; set; }

    /// <summary>
    /// Additional notes or comments related to the order, can include shipping instructions, special requests, or any other relevant information.
    /// </summary>
    public string? Notes { get; set; }

    /// <summary>
    /// Some general reference of the transaction, can be used to link this transaction with external systems or documents.
    /// </summary>
    public string? Reference { get; set; }

    /// <summary>
    /// Scheduled date for order processing or delivery
    /// </summary>
    public DateTime? ScheduleDate { get; set; }

    /// <summary>
    /// Exchange rate for the default currency. Usually it comes from vendor as 1, buy sometime vendor can use different rate, so we can convert with our system.
    /// </summary>
    public decimal ExchangeRate { get; set; } = decimal.One; // Default to 1 if not provided

    /// <summary>
    /// Indicates whether prices include taxes
    /// </summary>
    public bool? IsInclusiveTax { get; set; }

    /// <summary>
    /// Total tax amount for the order
    /// </summary>
    public decimal? TaxTotal { get; set; }

    /// <summary>
    /// Subtotal amount before taxes and discounts
    /// </summary>
    public decimal? SubTotal { get; set; }

    /// <summary>
    /// Final total amount including taxes and discounts
    /// </summary>
    public decimal? TotalAmount { get; set; }

    /// <summary>
    /// Indicates whether discount is applied at order level or echo detail row
    /// </summary>
    public bool? DiscountAsOrderLevel { get; set; }

    /// <summary>
    /// Indicates whether discount is percentage or amount
    /// </summary>
    public bool? IsPercentageDiscount { get; set; }

    /// <summary>
    /// Discount percentage applied to the order
    /// </summary>
    public decimal? DiscountPercent { get; set; }

    /// <summary>
    /// Total discount amount
    /// </summary>
    public decimal? DiscountTotal { get; set; }

    /// <summary>
    /// Due date for payment or order completion
    /// </summary>
    public DateTime? DueDate { get; set; }

    /// <summary>
    /// Correlational ID for linking related orders or transactions. Can be used in cases where multiple orders need to be processed together or tracked as a group.
    /// Sometime order response is received back in other systems as a new transaction. This correlational ID can be used to link the response back to the original order. (AP, Logistics, Tax processes etc.)
    /// </summary>
    public string? CorrelationalId { get; set; }

    /// <summary>
    /// String-based keys and object values for additional data that may not be part of the standard order fields.
    /// This allows for flexibility in integrating with various systems and including custom data as needed.
    /// </summary>
    public Dictionary<string, object>? OtherProperties { get; set; }

    /// <summary>
    /// Finance group ID for the order
    /// </summary>
    public string? FinanceGroupId { get; set; } = string.Empty;

    /// <summary>
    /// Business partner channel information
    /// </summary>
    public string? BusinessPartnerChannel { get; set; }

    /// <summary>
    /// Business partner type classification
    /// </summary>
    public string? BusinessPartnerType { get; set; }

    /// <summary>
    /// Line of business classification
    /// Normally Line of Business refers to the industry sector or market segment in which a company operates, 
    /// designating the specific products, services, and industries it serves. It classifies a 
    /// company's activities into distinct categories based on the nature of its business, and is used 
    /// to analyze market segments for regulatory, risk, and performance purposes
    /// </summary>
    public string? LineOfBusiness { get; set; }

    /// <summary>
    /// Supply chain geographic market.
    /// Normally in steel industry, LME, Shanghai, and Singapore are aggregated market prices for steel products.
    /// </summary>
    public string? SalesTerritories { get; set; }

    /// <summary>
    /// Logical industrial or business segment of the source system make maintainance of differnt attributes in target system. (Call IARC in insurance)
    /// </summary>
    public string? IndustryCode { get; set; }

    /// <summary>
    /// Adjustment reason code for the order. Applicable for creadit/debit documents only.
    /// </summary>
    public string? AdjustmentReasonCode { get; set; }

    /// <summary>
    /// Adjustment reason id for the order. Applicable for creadit/debit documents only.
    /// </summary>
    public string? AdjustmentReasonId { get; set; }


    /// <summary>
    /// Record equality uses this to tell whether two instances are of the same kind. It names this
    /// type explicitly rather than the runtime type.
    /// </summary>
    protected override Type EqualityContract => typeof(OrderToProcessIntegrationEventBase);


    /// <summary>
    /// Declaring the copy constructor removes the implicit parameterless one, so this keeps the
    /// type constructible empty and then filled through property setters.
    /// </summary>
    public OrderToProcessIntegrationEventBase()
    {
        
    }

    /// <summary>
    /// Copy constructor used when a record is cloned, as in with-expressions. Every writable public
    /// property, including those of the base and of derived records, is copied by reflection. A new
    /// property is therefore copied without changes here, unlike in Equals, GetHashCode and
    /// PrintMembers, which must each be extended by hand.
    /// </summary>
    public OrderToProcessIntegrationEventBase(OrderToProcessIntegrationEventBase instance) : base(instance)
    {
        // GetType() returns the runtime type, so when a derived record chains to this constructor
        // its own properties are copied here as well. The source instance must have every one of
        // those properties, or GetValue throws.
        var allProperties = this.GetType().GetProperties(); 
        foreach (var propertyInfo in allProperties)
        {
            // Get-only properties have no setter and SetValue would throw on them. Init-only
            // properties count as writable and are copied.
            if(!propertyInfo.CanWrite)
                continue;
            // The copy is shallow. Reference values such as the OtherProperties dictionary end up
            // shared by both instances, so changing entries through one is seen by the other.
            var currentValue = propertyInfo.GetValue(instance);
            propertyInfo.SetValue(this, currentValue);
        }
    }


    /// <summary>
    /// Follows the record format "TypeName { Member = value, ... }", with the type name written as
    /// fixed text rather than taken from the runtime type.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("OrderToProcessIntegrationEventBase");
        sb.Append(" { ");
        // PrintMembers here always returns true, so the space before the closing brace is always
        // written.
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator is added only when the base wrote members, so the output never starts with
        // ", ".
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("SourceSeriesId = ");
        // The object cast selects the Append(object) overload. A null value appends nothing,
        // giving output such as "SourceSeriesId = , SourceSeries = ...".
        builder.Append((object?)this.SourceSeriesId);
        builder.Append(", SourceSeries = ");
        builder.Append((object?)this.SourceSeries);
        builder.Append(", SourceOrderId = ");
        builder.Append((object?)this.SourceOrderId);
        builder.Append(", SourceOrderNo = ");
        builder.Append((object?)this.SourceOrderNo);
        builder.Append(", SourceOrderDate = ");
        // A nullable without a value gives an empty string here, and existing values are formatted
        // with the current culture.
        builder.Append(this.SourceOrderDate.ToString());
        builder.Append(", SourceModule = ");
        builder.Append(this.SourceModule.ToString());
        builder.Append(", SourceType = ");
        builder.Append(this.SourceType.ToString());
        builder.Append(", OrderDocCode = ");
        builder.Append((object?)this.OrderDocCode);
        builder.Append(", PartyType = ");
        builder.Append(this.PartyType.ToString());
        builder.Append(", PartyId = ");
        builder.Append((object?)this.PartyId);
        builder.Append(", PartyCode = ");
        builder.Append((object?)this.PartyCode);
        builder.Append(", PartyReference = ");
        builder.Append((object?)this.PartyReference);
        builder.Append(", CurrencyId = ");
        builder.Append((object?)this.CurrencyId);
        builder.Append(", CurrencyCode = ");
        builder.Append((object?)this.CurrencyCode);
        builder.Append(", DeliveryTermsId = ");
        builder.Append((object?)this.DeliveryTermsId);
        builder.Append(", DeliveryTermsCode = ");
        builder.Append((object?)this.DeliveryTermsCode);
        builder.Append(", PaymentTermsId = ");
        builder.Append((object?)this.PaymentTermsId);
        builder.Append(", PaymentTermsCode = ");
        builder.Append((object?)this.PaymentTermsCode);
        builder.Append(", Notes = ");
        builder.Append((object?)this.Notes);
        builder.Append(", Reference = ");
        builder.Append((object?)this.Reference);
        builder.Append(", ScheduleDate = ");
        builder.Append(this.ScheduleDate.ToString());
        builder.Append(", ExchangeRate = ");
        builder.Append(this.ExchangeRate.ToString());
        builder.Append(", IsInclusiveTax = ");
        builder.Append(this.IsInclusiveTax.ToString());
        builder.Append(", TaxTotal = ");
        builder.Append(this.TaxTotal.ToString());
        builder.Append(", SubTotal = ");
        builder.Append(this.SubTotal.ToString());
        builder.Append(", TotalAmount = ");
        builder.Append(this.TotalAmount.ToString());
        builder.Append(", DiscountAsOrderLevel = ");
        builder.Append(this.DiscountAsOrderLevel.ToString());
        builder.Append(", IsPercentageDiscount = ");
        builder.Append(this.IsPercentageDiscount.ToString());
        builder.Append(", DiscountPercent = ");
        builder.Append(this.DiscountPercent.ToString());
        builder.Append(", DiscountTotal = ");
        builder.Append(this.DiscountTotal.ToString());
        builder.Append(", DueDate = ");
        builder.Append(this.DueDate.ToString());
        builder.Append(", CorrelationalId = ");
        builder.Append((object?)this.CorrelationalId);
        builder.Append(", OtherProperties = ");
        // Dictionary does not override ToString, so this prints its type name rather than its
        // entries, or nothing when null.
        builder.Append((object?)this.OtherProperties);
        builder.Append(", FinanceGroupId = ");
        builder.Append((object?)this.FinanceGroupId);
        builder.Append(", BusinessPartnerChannel = ");
        builder.Append((object?)this.BusinessPartnerChannel);
        builder.Append(", BusinessPartnerType = ");
        builder.Append((object?)this.BusinessPartnerType);
        builder.Append(", LineOfBusiness = ");
        builder.Append((object?)this.LineOfBusiness);
        builder.Append(", SalesTerritories = ");
        builder.Append((object?)this.SalesTerritories);
        builder.Append(", IndustryCode = ");
        builder.Append((object?)this.IndustryCode);
        builder.Append(", AdjustmentReasonCode = ");
        builder.Append((object?)this.AdjustmentReasonCode);
        builder.Append(", AdjustmentReasonId = ");
        builder.Append((object?)this.AdjustmentReasonId);
        // Always reports that members were written; a derived record's PrintMembers decides from
        // this result whether to add ", " before its own members.
        return true;
    }

    /// <summary>
    /// Must cover the same members as Equals so that equal instances hash alike. Strings and enums
    /// hash by value and OtherProperties by reference, which matches the reference comparison in
    /// Equals.
    /// </summary>
    public override int GetHashCode()
    {
        // Starting from the base hash keeps the base members in the result.
        var hash = base.GetHashCode();
        // Value-typed members are boxed into this array, and a nullable without a value boxes to
        // null and contributes 0. The order matters: moving an entry changes the resulting hash.
        foreach (var value in new object?[]
        {
            SourceSeriesId,
            SourceSeries,
            SourceOrderId,
            SourceOrderNo,
            SourceOrderDate,
            SourceModule,
            SourceType,
            OrderDocCode,
            PartyType,
            PartyId,
            PartyCode,
            PartyReference,
            CurrencyId,
            CurrencyCode,
            DeliveryTermsId,
            DeliveryTermsCode,
            PaymentTermsId,
            PaymentTermsCode,
            Notes,
            Reference,
            ScheduleDate,
            ExchangeRate,
            IsInclusiveTax,
            TaxTotal,
            SubTotal,
            TotalAmount,
            DiscountAsOrderLevel,
            IsPercentageDiscount,
            DiscountPercent,
            DiscountTotal,
            DueDate,
            CorrelationalId,
            OtherProperties,
            FinanceGroupId,
            BusinessPartnerChannel,
            BusinessPartnerType,
            LineOfBusiness,
            SalesTerritories,
            IndustryCode,
            AdjustmentReasonCode,
            AdjustmentReasonId
        })
        {
            // unchecked lets the multiplication wrap on overflow instead of throwing, even when
            // the project compiles with overflow checking on. Each step is hash * -1521134295 +
            // member hash, so starting from 0 with a null member the hash stays 0.
            hash = unchecked(hash * -1521134295 + (value?.GetHashCode() ?? 0));
        }

        return hash;
    }

    /// <summary>
    /// Reference-equal instances return true at once, and member comparisons run only after
    /// base.Equals returns true. Strings compare ordinally and case-sensitively, DateTime values by
    /// ticks regardless of Kind, and decimals by value, so an ExchangeRate of 1.0 equals 1.00.
    /// OtherProperties compares by reference: two dictionaries with the same entries are unequal,
    /// while an instance and a copy made by the copy constructor share one dictionary and compare
    /// equal.
    /// </summary>
    public virtual bool Equals(OrderToProcessIntegrationEventBase? other)
        => (object)this == other || (base.Equals(other) &&
                             SourceSeriesId == other.SourceSeriesId && 
                             SourceSeries == other.SourceSeries &&
                             SourceOrderId == other.SourceOrderId &&
                             SourceOrderNo == other.SourceOrderNo &&
                             SourceOrderDate == other.SourceOrderDate &&
                             SourceModule == other.SourceModule &&
                             SourceType == other.SourceType &&
                             OrderDocCode == other.OrderDocCode &&
                             PartyType == other.PartyType &&
                             PartyId == other.PartyId &&
                             PartyCode == other.PartyCode &&
                             PartyReference == other.PartyReference &&
                             CurrencyId == other.CurrencyId &&
                             CurrencyCode == other.CurrencyCode &&
                             DeliveryTermsId == other.DeliveryTermsId &&
                             DeliveryTermsCode == other.DeliveryTermsCode &&
                             PaymentTermsId == other.PaymentTermsId &&
                             PaymentTermsCode == other.PaymentTermsCode &&
                             Notes == other.Notes &&
                             Reference == other.Reference &&
                             ScheduleDate == other.ScheduleDate &&
                             ExchangeRate == other.ExchangeRate &&
                             IsInclusiveTax == other.IsInclusiveTax &&
                             TaxTotal == other.TaxTotal &&
                             SubTotal == other.SubTotal &&
                             TotalAmount == other.TotalAmount &&
                             DiscountAsOrderLevel == other.DiscountAsOrderLevel &&
                             IsPercentageDiscount == other.IsPercentageDiscount &&
                             DiscountPercent == other.DiscountPercent &&
                             DiscountTotal == other.DiscountTotal &&
                             DueDate == other.DueDate &&
                             CorrelationalId == other.CorrelationalId &&
                             OtherProperties == other.OtherProperties &&
                             FinanceGroupId == other.FinanceGroupId &&
                             BusinessPartnerChannel == other.BusinessPartnerChannel &&
                             BusinessPartnerType == other.BusinessPartnerType &&
                             LineOfBusiness == other.LineOfBusiness &&
                             SalesTerritories == other.SalesTerritories &&
                             IndustryCode == other.IndustryCode &&
                             AdjustmentReasonCode == other.AdjustmentReasonCode &&
                             AdjustmentReasonId == other.AdjustmentReasonId);
}

/*
 * Carries a customer quotation's header fields, totals and line items as an integration event
 * record, named for the event bus by the attribute below; it holds data only and runs no logic.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoCustomersPortal.CustomerQuotation;

/// <summary>
/// The name string is set apart from the type and namespace, so renaming the record leaves this
/// string unchanged.
/// </summary>
[EventName("SuppliersCustomersPortal.CustomerQuotationCreatedIntegrationEvent")]

public record CustomerQuotationCreatedIntegrationEvent : IntegrationEvent
{
    public string Id { get; set; }
    public string SourcDocCode { get; set; }
    public string SourcRecordId { get; set; }
    public string SourcRecordNo { get; set; }
    public string OrderNo { get; set; }
    /// <summary>
    /// OrderDate and DeliveryLeadTime are not nullable, so when unset they hold DateTime.MinValue
    /// rather than null.
    /// </summary>
    public DateTime OrderDate { get; set; }
    public DateTime DeliveryLeadTime { get; set; }
    public string CustomerPO { get; set; }
    public DateTime? DueDate { get; set; }
    public string CustomerCode { get; set; }
    public string CustomerId { get; set; }
    public string CurrencyId { get; set; }
    public string CurrencyCode { get; set; }
    public decimal ExchangeRate { get; set; }
    public string ShipTo { get; set; }
    public string DeliveryTermsId { get; set; }
    public string PaymentTermsId { get; set; }
    public string DeliveryTermsCode { get; set; }
    public string PaymentTermsCode { get; set; }
    public bool? SOCreated { get; set; }
    public string SOId { get; set; }
    public CustomerQuotationStatus Status { get; set; }
    public string CustomerNotes { get; set; }
    /// <summary>
    /// The totals and discount values are stored as given; nothing here derives one from another or
    /// checks that they agree.
    /// </summary>
    public decimal? TaxTotal { get; set; }
    public decimal? SubTotal { get; set; }
    public decimal? TotalAmount { get; set; }
    public bool? DiscountAsOrderLevel { get; set; }
    public bool? IsPercentageDiscount { get; set; }
    public decimal? DiscountPercent { get; set; }
    public decimal? DiscountTotal { get; set; }
    public DateTime? AcceptedDeliveryDate { get; set; }
    /// <summary>
    /// Items stays null unless assigned.
    /// </summary>
    public List<CustomerQuotationLineDtot> Items { get; set; }
}

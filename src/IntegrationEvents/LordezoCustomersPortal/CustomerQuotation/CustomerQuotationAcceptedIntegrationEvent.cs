/*
 * Carries an accepted customer quotation as one flat record: header data, currency and terms,
 * totals and discount settings, sales-order link fields, and a list of line items. It inherits
 * from IntegrationEvent and adds only settable properties with no behaviour, so the sender fills
 * it in and the receiver reads it.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoCustomersPortal.CustomerQuotation;

/// <summary>
/// The event name is a fixed string kept apart from the type name, so renaming the record leaves
/// this name unchanged.
/// </summary>
[EventName("SuppliersCustomersPortal.CustomerQuotationAcceptedIntegrationEvent")]
    public record CustomerQuotationAcceptedIntegrationEvent : IntegrationEvent
    {
        public string Id { get; set; }
        public string SourcDocCode { get; set; }
        public string SourcRecordId { get; set; }
        public string SourcRecordNo { get; set; }
        public string OrderNo { get; set; }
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
        /// <summary>
        /// Nullable, so a value that was never set stays distinct from false.
        /// </summary>
        public bool? SOCreated { get; set; }
        public string SOId { get; set; }
        public CustomerQuotationStatus Status { get; set; }
        public string CustomerNotes { get; set; }
        public decimal? TaxTotal { get; set; }
        public decimal? SubTotal { get; set; }
        public decimal? TotalAmount { get; set; }
        public bool? DiscountAsOrderLevel { get; set; }
        public bool? IsPercentageDiscount { get; set; }
        public decimal? DiscountPercent { get; set; }
        public decimal? DiscountTotal { get; set; }
        public string CreatedSource { get; set; }
        public DateTime? AcceptedDeliveryDate { get; set; }
        public string SOSeriesId { get; set; }
        public string SOSeries { get; set; }
        public string SOOrderNo { get; set; }
        /// <summary>
        /// A reference type with no initialiser, so Items is null until it is assigned.
        /// </summary>
        public List<CustomerQuotationLineDtot> Items { get; set; }
    }

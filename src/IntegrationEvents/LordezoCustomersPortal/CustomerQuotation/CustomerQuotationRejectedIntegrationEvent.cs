/*
 * Carries a customer quotation rejection as a record deriving from IntegrationEvent, tagged with a
 * fixed name string through the EventName attribute. Every property is publicly settable and most
 * are nullable, so a sender can fill only part of the header. Line data travels separately in
 * Items.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoCustomersPortal.CustomerQuotation
{
   [EventName("SuppliersCustomersPortal.CustomerQuotationRejectedIntegrationEvent")]
    public record CustomerQuotationRejectedIntegrationEvent
        :IntegrationEvent
    {
  public string? Id { get; set; }

        public string? SourcDocCode { get; set; }
        public string? SourcRecordId { get; set; }
        public string? SourcRecordNo { get; set; }
        public string? OrderNo { get; set; }

        /// <summary>
        /// OrderDate and DeliveryLeadTime are non-nullable, so if left unset they hold
        /// default(DateTime) rather than null.
        /// </summary>
        public DateTime OrderDate { get; set; }

        public DateTime DeliveryLeadTime { get; set; }

    
        public string? CustomerPO { get; set; }

        /// <summary>
        /// Unlike OrderDate, DueDate is nullable, so a receiver can tell a missing date from a set
        /// one.
        /// </summary>
        public DateTime? DueDate { get; set; }

        public string? CustomerCode { get; set; }
        public string? CustomerId { get; set; }
        public string? CurrencyId { get; set; }
        public string? CurrencyCode { get; set; }

        /// <summary>
        /// If it is never assigned, ExchangeRate reads as 0 rather than null.
        /// </summary>
        public decimal ExchangeRate { get; set; }

   
        public string? ShipTo { get; set; }

        public string? DeliveryTermsId { get; set; }

        public string? PaymentTermsId { get; set; }

   
        public string? DeliveryTermsCode { get; set; }

       
        public string? PaymentTermsCode { get; set; }

        public bool? SOCreated { get; set; }

        public string? SOId { get; set; }

        /// <summary>
        /// Status is a non-nullable enum, so if unset it holds that enum's zero value.
        /// </summary>
        public CustomerQuotationStatus Status { get; set; }

        public string? CustomerNotes { get; set; }

        public decimal? TaxTotal { get; set; }

        public decimal? SubTotal { get; set; }


        public decimal? TotalAmount { get; set; }



      
        public bool? DiscountAsOrderLevel { get; set; }
      

        public bool? IsPercentageDiscount { get; set; }

   

        public decimal? DiscountPercent { get; set; }

       

        public decimal? DiscountTotal { get; set; }



        public string? CreatedSource { get; set; }

        public DateTime? AcceptedDeliveryDate { get; set; }

        /// <summary>
        /// A null Items and an empty list are different states that a receiver may need to handle
        /// separately.
        /// </summary>
        public List<CustomerQuotationLineDtot>? Items { get; set; }
    }
}

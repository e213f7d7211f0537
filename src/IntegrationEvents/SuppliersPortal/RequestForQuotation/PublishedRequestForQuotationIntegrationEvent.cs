/*
 * Carries a published request for quotation, with its header fields and line items, as a record
 * derived from IntegrationEvent. The EventName attribute sets its bus name by joining a fixed
 * "SuppliersPortal." prefix to nameof of the type, so renaming the type changes that name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.RequestForQuotation;

// << Event >>
[EventName("SuppliersPortal." + nameof(PublishedRequestForQuotationIntegrationEvent))]
public record PublishedRequestForQuotationIntegrationEvent : IntegrationEvent
{
    public string Id { get; set; }

    public string ReferenceId { get; set; }
    
    public string ReferenceNo { get; set;}

    public string RFQNo { get; set; }

    public string Currency { get; set; }

    public string CurrencyCode { get; set; }

    public string Customer { get; set; }

    public string SupplierId { get; set; }
    
    public string TermsAndConditions { get; set; }

    public string ShipToAddress { get; set; }

    public DateTime ExpireDate { get; set; }

    public DateTime OrderDate { get; set; }

    public EnumRFQStatus Status { get; set; }
    
    public bool IsClosed { get; set; }
    
    public string DeliveryTerms { get; set; }

    public string PaymentTerms { get; set; }
    
    public string FreightTerms { get; set; }
    
    public string QualityRequirements { get; set; }
    
    public bool Published { get; set; }
    
    /// <summary>
    /// The line records are carried in this list, which has no initializer, so it stays null unless
    /// the sender sets it.
    /// </summary>
    public List<RequestForQuotationLineDto> Items { get; set; }
}

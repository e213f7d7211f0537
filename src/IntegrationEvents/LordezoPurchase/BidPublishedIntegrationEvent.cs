/*
 * Event record for the event bus that carries the identifiers linking a published bid to its
 * inquiry, RFQ line, supplier and item. Each new instance starts with its acceptance status set to
 * the New value.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase;

/// <summary>
/// The name string set here is the event's label on the bus, kept apart from the CLR type name.
/// </summary>
[EventName("LordezoPurchase.BidPublishedIntegrationEvent")]
public record BidPublishedIntegrationEvent : IntegrationEvent
{
    public Guid Id { get; set; }    
    
    public Guid InquiryId { get; set; }

    public string RFQId { get; set; }

    public string RFQLineId { get; set; }

    public string SupplierId { get; set; }

    public string ItemId { get; set; }

    public string InquiryLineId { get; set; }

    public string CustomerAcceptanceStatus { get; set; }

    public string Notes { get; set; }

    public BidPublishedIntegrationEvent()
    {
        // Stores the enum member's name as text, so a new event carries "New" until a sender sets
        // another value.
        CustomerAcceptanceStatus = EnumCustomerAcceptance.New.ToString();
    }
}

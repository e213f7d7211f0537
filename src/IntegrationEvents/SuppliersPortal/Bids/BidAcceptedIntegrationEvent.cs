/*
 * Describes an accepted bid as an integration event record with settable properties and no logic.
 * The attribute attaches a fixed event name string to the type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.Bids;

[EventName("SuppliersPortal.BidAcceptedIntegrationEvent")]
public record BidAcceptedIntegrationEvent : IntegrationEvent
{
    public BidAcceptedIntegrationEvent()
    {
    }

    public string Id { get; set; }
    public DateTime Date { get; set; }
    public string ReferenceId { get; set; }
    public string CurrencyId { get; set; }
    public string CurrencyCode { get; set; }
    public string CompanyId { get; set; }
    public decimal TotalAmount { get; set; }
    public string SupplierId { get; set; }
    public string PaymentTerm { get; set; }
    public string DeliveryTerms { get; set; }
    public string TermsAndConditions { get; set; }
    /// <summary>
    /// Held as double, unlike the decimal TotalAmount, so rate and amount use different numeric
    /// types.
    /// </summary>
    public double ExchangeRate { get; set; }

    public string Status { get; set; }

    /// <summary>
    /// Nothing here keeps this flag in step with Status, so each is set on its own.
    /// </summary>
    public bool IsAccepted { get; set; }
    /// <summary>
    /// There is no initializer, so this stays null unless a sender sets it.
    /// </summary>
    public Dictionary<string, string> CustomFields { get; set; }
}

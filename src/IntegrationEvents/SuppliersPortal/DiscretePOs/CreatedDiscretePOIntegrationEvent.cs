/*
 * Carries a newly created discrete purchase order over the event bus as a value-compared record:
 * header fields plus an optional list of lines, filled through settable properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.ProposedPOs;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.DiscretePOs;

/// <summary>
/// The attribute holds the name as a fixed string, so renaming or moving this record does not
/// change it.
/// </summary>
[EventName("SuppliersPortal.CreatedDiscretePOIntegrationEvent")]
public record CreatedDiscretePOIntegrationEvent : IntegrationEvent
{
    public string? Id { get; set; }
    public string? SourcDocCode { get; set; }
    public string? SourcRecordId { get; set; }
    public string SourcRecordNo { get; set; }

    /// <summary>
    /// OrderDate is not nullable, so if it is never set it holds DateTime.MinValue; only DueDate
    /// can be null.
    /// </summary>
    public DateTime OrderDate { get; set; }
    public DateTime? DueDate { get; set; }
    public string? Customer { get; set; }
    public string? SupplierId { get; set; }
    public string? CurrencyId { get; set; }
    public string? CurrencyCode { get; set; }
    public string? ShipTo { get; set; }
    public string? DeliveryTerms { get; set; }
    public string? PaymentTerms { get; set; }
    public DiscretePOStatus Status { get; set; }
    public string? Notes { get; set; }
    public List<DiscretePOLineDto>? Items { get; set; }
}

/*
 * Sends a whole proposed purchase order as one event-bus message, tagged with the event name in
 * the attribute: its header fields, status and source, its line items, and the ids of lines that
 * were removed.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.ProposedPOs;

[EventName("SuppliersPortal.PublishedProposedPOIntegrationEvent")]
public record PublishedProposedPOIntegrationEvent : IntegrationEvent
{
    public EnumOrderModule SourceModule { get; set; } = EnumOrderModule.SupplierPortal;
    public string Id { get; set; }
    public string SourcDocCode { get; set; }
    public string SourcRecordId { get; set; }
    public string OrderNo { get; set; }
    public DateTime OrderDate { get; set; }
    public DateTime? DueDate { get; set; }
    public string Customer { get; set; }
    public string SupplierId { get; set; }
    public string CurrencyId { get; set; }
    public string CurrencyCode { get; set; }
    /// <summary>
    /// Starts at 1 instead of decimal's default of 0, so an unset rate reads as 1.
    /// </summary>
    public decimal ExchangeRate { get; set; } = 1;
    public string ShipTo { get; set; }
    public string DeliveryTerms { get; set; }
    public string PaymentTerms { get; set; }
    /// <summary>
    /// Nullable, as is IsClosed, so an unset value stays null and can be told apart from false.
    /// </summary>
    public bool? POCreated { get; set; }
    public string POId { get; set; }
    public bool? IsClosed { get; set; }
    public bool Published { get; set; }
    public ProposedPOStatus Status { get; set; }
    public ProposedPOSources PPOSource { get; set; }
    public string Notes { get; set; }
    public string CreatedBy { get; set; }
    public DateTime? CreatedAt { get; set; }
    public List<ProposedPOLineDto> Items { get; set; }
    /// <summary>
    /// Neither list has an initializer, so Items and this stay null unless the sender assigns them.
    /// </summary>
    public List<string> DeletedLineIds { get; set; }
};

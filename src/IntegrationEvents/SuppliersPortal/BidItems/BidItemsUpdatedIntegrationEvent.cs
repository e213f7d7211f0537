/*
 * Describes one updated bid item as a mutable record derived from IntegrationEvent and tagged with
 * an EventName string. Its property list is the same as that of BidItemsAcceptedIntegrationEvent,
 * so only that name string and the type differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.BidItems;

[EventName("SuppliersPortal.BidItemsUpdatedIntegrationEvent")]
public record BidItemsUpdatedIntegrationEvent : IntegrationEvent
    {
        /// <summary>
        /// Runs only the base constructor, so every property below starts at its default value and
        /// is filled through its setter.
        /// </summary>
        public BidItemsUpdatedIntegrationEvent() : base() { }

    /// <summary>
    /// Gets the unique identifier for the item.
    /// </summary>
    public string Id { get; set; } = null!;
    public string BidId { get; set; } = null!;
    public string ReferenceId { get; set; } = null!;
    public DateTime? OrderDate { get; set; }
    public DateTime? ClosingDate { get; set; }
    public string ReferenceItemId { get; set; } = null!;
    public double EstimatedQty { get; set; }
    public double EstimatedPrice { get; set; }
    public string SupplierId { get; set; } = null!;
    public string ItemId { get; set; } = null!;
    public DateTime MyDeliveryDate { get; set; }
    public double MyPrice { get; set; }
    public string MyNote { get; set; } = null!;
    public string Status { get; set; } = null!;
    public bool IsAccepted { get; set; }
    public double? MyQty { get; set; }
    public DateTime EstimatedDeliveryDate { get; set; }
    public string ReasonRejection { get; set; } = null!;
    /// <summary>
    /// CustomFields may be null rather than empty, so code reading it must check for null before
    /// enumerating.
    /// </summary>
    public Dictionary<string, string>? CustomFields { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime? CreatedAt { get; set; }
}

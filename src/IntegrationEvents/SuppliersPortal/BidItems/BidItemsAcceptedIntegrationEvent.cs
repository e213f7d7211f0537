/*
 * Describes one bid item as a mutable integration event record, derived from IntegrationEvent and
 * tagged with an EventName string. Its properties match those of BidItemsUpdatedIntegrationEvent
 * one for one, so that name string and the type are what tell the two apart.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.BidItems;

using EventBus.Attr;
using EventBus.Events;

/// <summary>
/// Integration event for bid items accepted.
/// </summary>
[EventName("SuppliersPortal.BidItemsAcceptedIntegrationEvent")]
public record BidItemsAcceptedIntegrationEvent : IntegrationEvent
{
    public BidItemsAcceptedIntegrationEvent() : base() { }

    /// <summary>
    /// Gets the unique identifier for the item.
    /// </summary>
    public string Id { get; set; } = null!;
    /// <summary>
    /// Initialising to null! only silences nullable warnings; these strings stay null until a
    /// setter assigns them.
    /// </summary>
    public string BidId { get; set; } = null!;
    public string ReferenceId { get; set; } = null!;
    /// <summary>
    /// Nullable members like this one stay null when unset, whereas MyDeliveryDate,
    /// EstimatedDeliveryDate and the double members fall back to DateTime.MinValue or 0.
    /// </summary>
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
    public Dictionary<string, string>? CustomFields { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime? CreatedAt { get; set; }
}

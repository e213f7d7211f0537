/*
 * Carries a requisition's header fields, string-keyed custom fields and an optional total as an
 * immutable record derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Requisition;

/// <summary>
/// Omitting requestTotalAmount leaves it null; record equality compares customFields by reference,
/// not by contents.
/// </summary>
[EventName("LordezoPurchase.RequisitionStateChangedIntegrationEvent")]
public record RequisitionStateChangedIntegrationEvent(
    Guid Id,
    string departmentId,
    string requestNo,
    string seriesId,
    string series,
    DateTime requestDate,
    string currencyId,
    string paymentTermsId,
    string deliveryTermsId,
    string buyerId,
    string justification,
    string reference,
    string statusId,
    bool? sentToApprove,
    bool? isApproved,
    bool? isSubmitted,
    Dictionary<string, string> customFields,
    decimal? requestTotalAmount = default) : IntegrationEvent;

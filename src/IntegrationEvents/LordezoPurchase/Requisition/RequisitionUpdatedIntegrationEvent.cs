/*
 * Carries the same requisition fields as the state-changed event under its own type and event
 * name, as an immutable record derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Requisition;

/// <summary>
/// The three nullable flags allow null as a third value besides true and false.
/// </summary>
[EventName("LordezoPurchase.RequisitionUpdatedIntegrationEvent")]
public record RequisitionUpdatedIntegrationEvent(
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

/*
 * Record announcing an updated inquiry item, shaped like the deletion event but under its own
 * event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry;

/// <summary>
/// Only quantity and the two Guids are non-nullable.
/// </summary>
[EventName("LordezoPurchase.InquiryItemUpdatedIntegrationEvent")]
public record InquiryItemUpdatedIntegrationEvent(
    Guid Id,
    Guid inquiryId,
    string? itemId,
    string? itemDesc,
    long quantity,
    string? itemUnitId,
    DateTime? expectedRequiredDate,
    Dictionary<string, string>? customFields)
    : IntegrationEvent;

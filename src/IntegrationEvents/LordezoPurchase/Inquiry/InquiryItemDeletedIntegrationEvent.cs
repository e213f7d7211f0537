/*
 * Record announcing a deleted inquiry item with its inquiry link, item details, quantity, unit,
 * required date and custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry;

/// <summary>
/// Properties keep the parameter casing as written, e.g. inquiryId.
/// </summary>
[EventName("LordezoPurchase.InquiryItemDeletedIntegrationEvent")]
public record InquiryItemDeletedIntegrationEvent(
    Guid Id,
    Guid inquiryId,
    string? itemId,
    string? itemDesc,
    long quantity,
    string? itemUnitId,
    DateTime? expectedRequiredDate,
    Dictionary<string, string>? customFields)
    : IntegrationEvent;

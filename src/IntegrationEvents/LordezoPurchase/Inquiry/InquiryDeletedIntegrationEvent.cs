/*
 * Declares an event-bus message as a positional record deriving from IntegrationEvent, carrying an
 * inquiry's Id plus its header fields, custom fields and approval flags; only Id and inquiryDate
 * are non-nullable.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry;

/// <summary>
/// The three trailing flags default to false when a caller omits them, but because they are
/// nullable a caller can still pass null explicitly.
/// </summary>
[EventName("LordezoPurchase.InquiryDeletedIntegrationEvent")]
public record InquiryDeletedIntegrationEvent(Guid Id, string? seriesId, string? series, string? inquiryNo,
    string? inquiryNoFull, int? sourceDocumentId, Guid? sourceRecordId, string? sourceRecordNo,
    Guid? PurchaseRepresintativeId, string? currencyId, string? paymentTermsId, string? deliveryTermsId,
    DateTime inquiryDate, DateTime? expireDate, string? notes, string? reference, string? statusId,
    bool? movedToNextStep, string? termsAndConditions, Dictionary<string, string>? customFields,
    bool? sentToApprove = false, bool? isApproved = false, bool? isSubmitted = false) : IntegrationEvent;

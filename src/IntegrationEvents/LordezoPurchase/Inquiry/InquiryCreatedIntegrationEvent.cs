/*
 * Describes a newly created purchase inquiry as a positional record derived from IntegrationEvent,
 * carrying its numbering, source record, terms, dates, status and custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry;


/// <summary>
/// The three trailing approval and submission flags are nullable but default to false, so callers
/// that omit them get false rather than null.
/// </summary>
[EventName("LordezoPurchase.InquiryCreatedIntegrationEvent")]
public record InquiryCreatedIntegrationEvent(
    Guid Id,
    string? seriesId,
    string? series,
    string inquiryNo,
    string inquiryNoFull,
    int? sourceDocumentId,
    Guid? sourceRecordId,
    string? sourceRecordNo,
    Guid? PurchaseRepresintativeId,
    string? currencyId,
    string? paymentTermsId,
    string? deliveryTermsId,
    DateTime inquiryDate,
    DateTime? expireDate,
    string? notes,
    string? reference,
    string? statusId,
    bool? movedToNextStep,
    string? termsAndConditions,
    Dictionary<string, string>? customFields,
    bool? sentToApprove = false,
    bool? isApproved = false,
    bool? isSubmitted = false)
    : IntegrationEvent;

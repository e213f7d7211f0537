/*
 * Defines the message for an inquiry's current header state: numbering, an optional source
 * document, parties, terms, dates, status and workflow flags. All values travel in one immutable
 * record, and the nullable fields let a receiver tell an absent value from a set one.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry;

/// <summary>
/// The three workflow flags are optional and default to false, so callers may omit them. Because
/// they are bool?, an explicit null is still allowed and differs from false. Parameters with
/// defaults must stay last, so any new required field goes before sentToApprove. A with-expression
/// copies customFields by reference only.
/// </summary>
[EventName("LordezoPurchase.InquiryUpdatedIntegrationEvent")]
public record InquiryUpdatedIntegrationEvent(Guid Id,
                                             string seriesId,
                                             string series,
                                             string inquiryNo,
                                             string inquiryNoFull,
                                             int? sourceDocumentId,
                                             Guid? sourceRecordId,
                                             string? sourceRecordNo,
                                             Guid? PurchaseRepresintativeId,
                                             string currencyId,
                                             string paymentTermsId,
                                             string deliveryTermsId,
                                             DateTime inquiryDate,
                                             DateTime? expireDate,
                                             string? notes,
                                             string? reference,
                                             string statusId,
                                             bool? movedToNextStep,
                                             string termsAndConditions,
                                             Dictionary<string, string> customFields,
                                             bool? sentToApprove = false,
                                             bool? isApproved = false,
                                             bool? isSubmitted = false) : IntegrationEvent;

/*
 * Record announcing a supplier added to an inquiry, with contact, email, send and response flags,
 * and notes.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry;

/// <summary>
/// Flags are nullable bools, so null stays distinct from false.
/// </summary>
[EventName("LordezoPurchase.InquirySupplierCreatedIntegrationEvent")]
public record InquirySupplierCreatedIntegrationEvent(
    Guid Id,
    Guid inquiryId,
    Guid supplierId,
    Guid? supplierContactId,
    string? email,
    bool? sendEmail,
    bool? sent,
    bool? responsed,
    DateTime? responseDate,
    bool? responseAccepted,
    string? notes)
    : IntegrationEvent;

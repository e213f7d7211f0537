/*
 * Immutable event record reporting a changed supplier entry of a purchase inquiry; every field
 * after supplierId is nullable and may carry null.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry;

/// <summary>
/// As a record it compares by value, so equality takes in every positional field below.
/// </summary>
[EventName("LordezoPurchase.InquirySupplierUpdatedIntegrationEvent")]
public record InquirySupplierUpdatedIntegrationEvent(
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
    string? notes) : IntegrationEvent;

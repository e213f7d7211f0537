/*
 * Immutable event record describing a supplier entry removed from a purchase inquiry, with the
 * same fields as its update counterpart.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry;

/// <summary>
/// Each positional parameter becomes an init-only property under its exact name, so the properties
/// keep this lower-camel casing except Id.
/// </summary>
[EventName("LordezoPurchase.InquirySupplierDeletedIntegrationEvent")]
public record InquirySupplierDeletedIntegrationEvent(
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

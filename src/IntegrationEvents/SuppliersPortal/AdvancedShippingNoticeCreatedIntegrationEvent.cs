/*
 * Declares an immutable record that carries the data of a newly created advanced shipping notice
 * as an IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal;

/// <summary>
/// The generated properties keep the parameters' lowercase spelling. shipDate is typed DateTime
/// while publishDate stays a string.
/// </summary>
[EventNameAttribute("LordezoPurchase.AdvancedShippingNoticeCreatedIntegrationEvent")]
public record AdvancedShippingNoticeCreatedIntegrationEvent(
    System.Guid Id,
    string? seriesId,
    string? series,
    System.Guid purchaseOrderId,
    System.DateTime shipDate,
    string? reference,
    string? notes,
    bool? isConfirmed,
    bool? isEnabled,
    string? statusId,
    System.Guid supplierId,
    string? facility,
    string? shipTo,
    string? deliveryName,
    string? publishDate) : IntegrationEvent;

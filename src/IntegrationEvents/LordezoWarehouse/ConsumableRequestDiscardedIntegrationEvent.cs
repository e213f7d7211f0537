/*
 * Describes a discarded consumable request as an immutable record derived from IntegrationEvent,
 * labelled with a fixed event name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using MediatR;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Only Id, OrderNo and OrderTime are non-nullable; every other field, including the status flags
/// and CustomFields, may be null.
/// </summary>
[EventName("LordezoWarehouse.ConsumableRequestDiscardedIntegrationEvent")]
public record ConsumableRequestDiscardedIntegrationEvent(Guid Id,
    long OrderNo,
    DateTime OrderTime,
    string? DepartmentId,
    string? Reference,
    string? CurrencyId,
    string? Justification,
    string? PaymentTermsId,
    string? DeliveryTermsId,
    string? StateId,
    bool? IsConfirmed,
    bool? IsApproved,
    bool? IsRejected,
    bool? IsDiscarded,
    bool? SentToApprove,
    bool? FullIssued,
    bool? IsEnabled,
    string? Notes,
    Dictionary<string,string>? CustomFields) : IntegrationEvent;

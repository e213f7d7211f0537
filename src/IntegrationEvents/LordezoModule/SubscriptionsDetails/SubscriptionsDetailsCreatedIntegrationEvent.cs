/*
 * Declares a record event for created subscription details. Every field except Id, PlatformName
 * and CustomFields may be null.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.SubscriptionsDetails;

/// <summary>
/// Status is carried as a nullable int, not as an enum type.
/// </summary>
[EventName("LordezoModule.SubscriptionsDetailsCreatedIntegrationEvent")]
public record SubscriptionsDetailsCreatedIntegrationEvent(Guid Id, DateTime? StartDate,
    DateTime? EndDate,
    int? PlusNumberUser,
    int? Status,
    string? RejectedReason,
    Guid? SubscriptionsId,
    string PlatformName,
    Dictionary<string, string> CustomFields) : IntegrationEvent;

/*
 * Declares the bus message announcing a deleted subscription, built on IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.Subscriptions;

/// <summary>
/// It mirrors the created event's fields, so handlers still receive plan, user count and custom
/// fields.
/// </summary>
[EventName("LordezoModule.SubscriptionsDeletedIntegrationEvent")]
public record SubscriptionsDeletedIntegrationEvent(Guid Id, bool AutoRenewal, Guid PlanId, int NumberOfUser, string PlatformName, Dictionary<string, string> CustomFields) : IntegrationEvent;

/*
 * Declares the bus message announcing a created subscription, with plan, user count and free-form
 * custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.Subscriptions;

/// <summary>
/// CustomFields is a Dictionary, so record equality compares it by reference, not by content.
/// </summary>
[EventName("LordezoModule.SubscriptionsCreatedIntegrationEvent")]
public record SubscriptionsCreatedIntegrationEvent(Guid Id, bool AutoRenewal, Guid PlanId, int NumberOfUser, string PlatformName, Dictionary<string, string> CustomFields) : IntegrationEvent;

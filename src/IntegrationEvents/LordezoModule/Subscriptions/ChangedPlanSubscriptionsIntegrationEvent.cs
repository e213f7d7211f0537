/*
 * Declares a record event that carries an Id and a PlanId, tagged with a string event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.Subscriptions;

[EventName("LordezoModule.ChangedPlanSubscriptionsIntegrationEvent")]
public record ChangedPlanSubscriptionsIntegrationEvent(Guid Id, Guid PlanId) : IntegrationEvent;

/*
 * Immutable event record announcing a broker created for a user group and a menu.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoMenuBuilder.Broker;

[EventName("LordezoMenuBuilder.BrokerCreatedIntegrationEvent")]
public record BrokerCreatedIntegrationEvent(string Id, string UserGroupId, Guid MenueId) : IntegrationEvent;

/*
 * Immutable event record announcing a broker deletion, with the same fields as the creation event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoMenuBuilder.Broker;

[EventName("LordezoMenuBuilder.BrokerDeletedIntegrationEvent")]
public record BrokerDeletedIntegrationEvent(string Id, string UserGroupId, Guid MenueId) : IntegrationEvent;

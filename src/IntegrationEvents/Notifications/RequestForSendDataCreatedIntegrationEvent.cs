/*
 * Carries a raw string-keyed data payload for a group, with no title, body or actions; both
 * attributes are given the same name with the "Notifications." prefix.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Notifications;

[RequestIntegrationEvent($"Notifications.{nameof(RequestForSendDataCreatedIntegrationEvent)}")]
[EventName($"Notifications.{nameof(RequestForSendDataCreatedIntegrationEvent)}")]
public record RequestForSendDataCreatedIntegrationEvent(
    string GroupId,
    Dictionary<string, string> Data) : IntegrationEvent;

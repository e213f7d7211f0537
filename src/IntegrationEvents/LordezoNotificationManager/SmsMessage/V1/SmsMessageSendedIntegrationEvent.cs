/*
 * Declares the SMS sended event, which has the same shape as the email ones: a string Id and a Kv
 * dictionary that defaults to null.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoNotificationManager.SmsMessage.V1;

[EventName("LordezoNotificationManager.SmsMessage.V1.SmsMessageSendedIntegrationEvent")]
public record SmsMessageSendedIntegrationEvent(string Id,
    Dictionary<string, string> Kv = null) : IntegrationEvent;

/*
 * Declares four record events for email messages (created, updated, deleted and sended), each
 * holding a string Id and an optional key-value dictionary, plus an EmailMessage class with no
 * members.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoNotificationManager.EmailMessage.V1;

public class EmailMessage
{
}

/// <summary>
/// Kv defaults to null when it is omitted, so readers must check it before use. Record equality
/// compares the dictionary by reference, not by its contents.
/// </summary>
[EventName("LordezoNotificationManager.EmailMessage.V1.EmailMessageCreatedIntegrationEvent")]
public record EmailMessageCreatedIntegrationEvent(string Id,
    Dictionary<string, string> Kv = null) : IntegrationEvent;



[EventName("LordezoNotificationManager.EmailMessage.V1.EmailMessageUpdatedIntegrationEvent")]
public record EmailMessageUpdatedIntegrationEvent(string Id,
    Dictionary<string, string> Kv = null) : IntegrationEvent;



[EventName("LordezoNotificationManager.EmailMessage.V1.EmailMessageDeletedIntegrationEvent")]
public record EmailMessageDeletedIntegrationEvent(string Id,
    Dictionary<string, string> Kv = null) : IntegrationEvent;


[EventName("LordezoNotificationManager.EmailMessage.V1.EmailMessageSendedIntegrationEvent")]
public record EmailMessageSendedIntegrationEvent(string Id,
    Dictionary<string, string> Kv = null) : IntegrationEvent;

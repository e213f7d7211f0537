/*
 * Positional record, derived from IntegrationEvent, carrying the same full message payload as the
 * created event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Conversations;

/// <summary>
/// SendDate is a DateOnly, so no time of day is carried.
/// </summary>
[EventName("HelpDesk.ConversationsDeletedIntegrationEvent")]
public record ConversationsDeletedIntegrationEvent(string Id, string From, string To, string Subject, string Body,
    List<string> Attachment, DateOnly SendDate, List<string> Forward, string RequesterId): IntegrationEvent;

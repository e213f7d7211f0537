/*
 * Positional record, derived from IntegrationEvent, holding one conversation message's fields and
 * its requester id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Conversations;

/// <summary>
/// Record equality compares the two lists by reference, not by contents.
/// </summary>
[EventName("HelpDesk.ConversationsCreatedIntegrationEvent")]
public record ConversationsCreatedIntegrationEvent(string Id, string From, string To, string Subject, string Body,
    List<string> Attachment, DateOnly SendDate, List<string> Forward, string RequesterId): IntegrationEvent;

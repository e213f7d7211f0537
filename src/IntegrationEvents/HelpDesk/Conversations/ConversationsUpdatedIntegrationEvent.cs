/*
 * Same message shape as ConversationsReplaiedIntegrationEvent but without ConversationId, raised
 * for an updated conversation.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Conversations;
/// <summary>
/// Record equality compares Attachment and Forward by list reference, not by their contents.
/// </summary>
[EventName("HelpDesk.ConversationsUpdatedIntegrationEvent")]
public record ConversationsUpdatedIntegrationEvent(
    string Id,
    string From,
    string To,
    string Subject,
    string Body,
    List<string> Attachment,
    DateOnly SendDate,
    List<string> Forward,
    string RequesterId
) : IntegrationEvent;

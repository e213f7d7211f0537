/*
 * Positional record event carrying one conversation message's addressing, content, attachments,
 * forwards and requester, tied to its conversation by ConversationId.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Conversations;
/// <summary>
/// SendDate is a DateOnly, so no time of day travels with it.
/// </summary>
[EventName("HelpDesk.ConversationsReplaiedIntegrationEvent")]
public record ConversationsReplaiedIntegrationEvent(
    string Id,
    string ConversationId,
    string From,
    string To,
    string Subject,
    string Body,
    List<string> Attachment,
    DateOnly SendDate,
    List<string> Forward,
    string RequesterId
) : IntegrationEvent;

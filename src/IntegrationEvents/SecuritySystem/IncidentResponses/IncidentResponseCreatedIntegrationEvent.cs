/*
 * Defines a positional record describing a created incident response, with status, reject reason,
 * token, attachments and incident id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.IncidentResponses;

/// <summary>
/// Attachments stays a mutable list, and record equality compares it by reference, not by contents.
/// </summary>
[EventName("SecuritySystem.IncidentResponseCreatedIntegrationEvent")]
public record IncidentResponseCreatedIntegrationEvent(
    Guid Id,
    string ActionStatus,
    string RejectReason,
    string ActionToken,
    List<string> Attachments,
    Guid IncidentId
) : IntegrationEvent;

/*
 * Defines a positional record describing a deleted incident response, derived from
 * IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.IncidentResponses;

/// <summary>
/// It carries the same fields as the created event, including the attachment list.
/// </summary>
[EventName("SecuritySystem.IncidentResponseDeletedIntegrationEvent")]
public record IncidentResponseDeletedIntegrationEvent(
    Guid Id,
    string ActionStatus,
    string RejectReason,
    string ActionToken,
    List<string> Attachments,
    Guid IncidentId
) : IntegrationEvent;

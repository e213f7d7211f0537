/*
 * Defines the event message for an updated incident response, tied to its incident through
 * IncidentId.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.IncidentResponses;

/// <summary>
/// Record equality compares Attachments by reference, not by its contents.
/// </summary>
[EventName("SecuritySystem.IncidentResponseUpdatedIntegrationEvent")]
public record IncidentResponseUpdatedIntegrationEvent
(
    Guid Id,
    string ActionStatus,
    string RejectReason,
    string ActionToken,
    List<string> Attachments,
    Guid IncidentId
) : IntegrationEvent;

/*
 * Declares three positional records for incident creation, update and deletion. Each derives from
 * IntegrationEvent and carries the same eleven incident fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.Incidents;

/// <summary>
/// The prefix joined with nameof gives SecuritySystem.IncidentCreatedIntegrationEvent. That name
/// follows the type if it is renamed, and stays a compile-time constant as attribute arguments
/// require.
/// </summary>
[EventName("SecuritySystem." + nameof(IncidentCreatedIntegrationEvent))]
public record IncidentCreatedIntegrationEvent(
    Guid Id,
    Guid? RequesterId,
    string ReqMobileNo,
    string ReqExtensionNo,
    string TypeOfComplain,
    string Priority,
    string Impact,
    string IncidentLocation,
    string Description,
    string Status,
    List<string> Attachments) : IntegrationEvent;

/// <summary>
/// Same fields as the created event; only the type and its name differ.
/// </summary>
[EventName("SecuritySystem." + nameof(IncidentUpdatedIntegrationEvent))]
public record IncidentUpdatedIntegrationEvent(
    Guid Id,
    Guid? RequesterId,
    string ReqMobileNo,
    string ReqExtensionNo,
    string TypeOfComplain,
    string Priority,
    string Impact,
    string IncidentLocation,
    string Description,
    string Status,
    List<string> Attachments) : IntegrationEvent;

/// <summary>
/// A deletion still carries every incident field, not only Id.
/// </summary>
[EventName("SecuritySystem." + nameof(IncidentDeletedIntegrationEvent))]
public record IncidentDeletedIntegrationEvent(
    Guid Id,
    Guid? RequesterId,
    string ReqMobileNo,
    string ReqExtensionNo,
    string TypeOfComplain,
    string Priority,
    string Impact,
    string IncidentLocation,
    string Description,
    string Status,
    List<string> Attachments) : IntegrationEvent;

/*
 * Positional record asking for an approval instance to be created, with the same core fields as
 * the workflow variant but without workflow or bookmark identifiers.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstances;

/// <summary>
/// EndpointUrl and Tags default to null, so callers may leave them out.
/// </summary>
[EventName("WorkflowService.RequestForApprovalInstanceCreatedIntegrationEvent")]
public record RequestForApprovalInstanceCreatedIntegrationEvent(
    Guid Id,
    string ApprovalDefinitionId,
    string? ModuleName,
    string? ModelName,
    string? RecordId,
    string? Context,
    string Subject,
    string? Details,
    string? Url,
    string Name,
    string? EndpointUrl = null,
    string? Tags = null) : IntegrationEvent(Id);

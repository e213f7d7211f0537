/*
 * Positional record asking for an approval instance to be created and linked to a workflow through
 * its WorkflowInstanceId and BookmarkId strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstances;

/// <summary>
/// Id is passed to the IntegrationEvent base, and the nullable strings are the optional fields.
/// </summary>
[EventName("WorkflowService.RequestForApprovalInstanceCreatedFromWorkFlowIntegrationEvent")]
public record RequestForApprovalInstanceCreatedFromWorkFlowIntegrationEvent(Guid Id,
    string ApprovalDefinitionId, string? ModuleName,
    string? ModelName, string? RecordId, string? Context,
    string Subject, string? Details, string? Url, string Name,
    string WorkflowInstanceId, string BookmarkId)
    : IntegrationEvent(Id);

/*
 * Declares a record deriving from IntegrationEvent whose parameter list matches
 * ApprovalInstanceDeletedIntegrationEvent field for field, carrying the approval instance's
 * current status, sequence and ExpiresData.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstances;

/// <summary>
/// Built from nameof, this evaluates to "WorkflowService.ApprovalInstanceUpdatedIntegrationEvent"
/// and follows any rename of the record.
/// </summary>
[EventName("WorkflowService." + nameof(ApprovalInstanceUpdatedIntegrationEvent))]
public record ApprovalInstanceUpdatedIntegrationEvent(
    Guid Id,
    string ApprovalDefinitionId,
    string ModuleName,
    string ModelName,
    string? RecordId,
    string? Context,
    string? Subject,
    string? Details,
    string? Url,
    string? Name,
    string? CurrentApprovalStatus,
    int CurrentApprovalSequence,
    DateTime? ExpiresData) : IntegrationEvent;

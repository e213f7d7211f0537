/*
 * Positional record carrying one approval step's state, linked to its parent instance through
 * ApprovalInstanceId.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstanceSteps;

/// <summary>
/// Approvers, Status, ApprovedBy and RejectBy are nullable, so consumers must handle them being
/// missing.
/// </summary>
[EventName("WorkflowService.ApprovalInstanceStepUpdatedIntegrationEvent")]
public record ApprovalInstanceStepUpdatedIntegrationEvent(Guid Id, string ApprovalDefinitionId,
    string Name, string? Policy, int Sequence, string? Approvers, Guid ApprovalInstanceId, DateTime? ExpiresData, string? Status,
    string? ApprovedBy, string? RejectBy) : IntegrationEvent;

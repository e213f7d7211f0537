/*
 * Positional record deriving from IntegrationEvent that carries an approval instance step's state,
 * with each parameter becoming an init-only property.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstanceSteps;

/// <summary>
/// The event name is a fixed string, separate from the type name.
/// </summary>
[EventName("WorkflowService.ApprovalInstanceStepCreatedIntegrationEvent")]
public record ApprovalInstanceStepCreatedIntegrationEvent(
    Guid Id,
    string ApprovalDefinitionId,
    string Name,
    string Policy,
    int Sequence,
    string Approvers,
    Guid ApprovalInstanceId,
    DateTime? ExpiresData,
    string Status,
    string ApprovedBy,
    string RejectBy) : IntegrationEvent;

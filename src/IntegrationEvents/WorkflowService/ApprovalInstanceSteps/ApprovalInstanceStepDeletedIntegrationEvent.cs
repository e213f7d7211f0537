/*
 * Positional record deriving from IntegrationEvent whose fields match the created event's, so a
 * deleted step's whole state is carried, not just its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstanceSteps;

[EventName("WorkflowService.ApprovalInstanceStepDeletedIntegrationEvent")]
public record ApprovalInstanceStepDeletedIntegrationEvent(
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

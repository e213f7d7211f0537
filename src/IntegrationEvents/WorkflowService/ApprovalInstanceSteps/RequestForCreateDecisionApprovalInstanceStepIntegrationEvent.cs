/*
 * Positional record asking for a decision on the approval instance identified by InstanceId.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstanceSteps;

/// <summary>
/// Decision and the string-to-string CustomFields map are both nullable.
/// </summary>
[EventName("WorkflowService.RequestForCreateDecisionApprovalInstanceStepIntegrationEvent")]
public record RequestForCreateDecisionApprovalInstanceStepIntegrationEvent(Guid Id,
    Guid InstanceId, string? Decision, Dictionary<string, string>? CustomFields) : IntegrationEvent;

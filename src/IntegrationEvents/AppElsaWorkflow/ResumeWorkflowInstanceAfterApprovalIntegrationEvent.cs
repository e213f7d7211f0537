/*
 * Immutable positional record, derived from IntegrationEvent, carrying a workflow instance id,
 * module and model names, a bookmark id, context, and a decision with its details; every field is
 * a string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppElsaWorkflow;

/// <summary>
/// All three attributes receive the identical event-name string.
/// </summary>
[EventName("AppElsaWorkflow.ResumeWorkflowInstanceAfterApprovalIntegrationEvent")]
[RequestIntegrationEvent("AppElsaWorkflow.ResumeWorkflowInstanceAfterApprovalIntegrationEvent")]
[AiAgentIntegrationEvent("AppElsaWorkflow.ResumeWorkflowInstanceAfterApprovalIntegrationEvent")]
public record ResumeWorkflowInstanceAfterApprovalIntegrationEvent(
    string WorkflowInstanceId,
    string ModuleName,
    string ModelName,
    string BookmarkId,
    string Context,
    string Decision,
    string Details) : IntegrationEvent;

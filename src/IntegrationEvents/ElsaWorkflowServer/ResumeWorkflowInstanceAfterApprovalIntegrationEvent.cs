/*
 * Immutable message record that carries seven strings naming a workflow instance, module, model,
 * bookmark, context, decision and details, built on IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.ElsaWorkflowServer;

[EventName("ElsaWorkflowServer.ResumeWorkflowInstanceAfterApprovalIntegrationEvent")]
public record ResumeWorkflowInstanceAfterApprovalIntegrationEvent(
    string WorkflowInstanceId,
    string ModuleName,
    string ModelName,
    string BookmarkId,
    string Context,
    string Decision,
    string Details
    ) : IntegrationEvent;

/*
 * Defines an immutable integration event that asks for a workflow definition to be executed. It
 * carries the same four ids as the dispatch request, but its optional input holds only string
 * values.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppElsaWorkflow;

/// <summary>
/// The same three attributes as the dispatch event, each with this event's own name.
/// </summary>
[AiAgentIntegrationEvent("AppElsaWorkflow.ExecuteWorkflowDefinitionRequestedIntegrationEvent")]
[RequestIntegrationEvent("AppElsaWorkflow.ExecuteWorkflowDefinitionRequestedIntegrationEvent")]
[EventName("AppElsaWorkflow.ExecuteWorkflowDefinitionRequestedIntegrationEvent")]
public record ExecuteWorkflowDefinitionRequestedIntegrationEvent(
    string WorkflowDefinitionId,
    string ActivityId,
    string CorrelationId,
    string ContextId,
    Dictionary<string, string>? Input)
    : global::BuildingBlocks.EventBus.Events.IntegrationEvent;

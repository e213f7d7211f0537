/*
 * Defines an immutable integration event that asks for a workflow definition to be dispatched. It
 * names the target by definition, activity, correlation and context ids, and carries optional
 * input values of any type.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppElsaWorkflow;

/// <summary>
/// All three attributes carry the identical name string.
/// </summary>
[AiAgentIntegrationEvent("AppElsaWorkflow.DispatchWorkflowDefinitionRequestedIntegrationEvent")]
[RequestIntegrationEvent("AppElsaWorkflow.DispatchWorkflowDefinitionRequestedIntegrationEvent")]
[EventName("AppElsaWorkflow.DispatchWorkflowDefinitionRequestedIntegrationEvent")]
public record DispatchWorkflowDefinitionRequestedIntegrationEvent(
    string WorkflowDefinitionId,
    string ActivityId,
    string CorrelationId,
    string ContextId,
    Dictionary<string, object>? Input)
    : global::BuildingBlocks.EventBus.Events.IntegrationEvent;

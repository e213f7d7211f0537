/*
 * Init-only record, derived from IntegrationEvent, holding the settings of a workflow definition;
 * activities, connections, variables and custom attributes travel as strings rather than typed
 * collections.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppElsaWorkflow;

/// <summary>
/// All three attributes receive the identical event-name string, the record's name prefixed by
/// AppElsaWorkflow.
/// </summary>
[EventName("AppElsaWorkflow.SaveWorkflowDefinitionRequestedIntegrationEvent")]
[RequestIntegrationEvent("AppElsaWorkflow.SaveWorkflowDefinitionRequestedIntegrationEvent")]
[AiAgentIntegrationEvent("AppElsaWorkflow.SaveWorkflowDefinitionRequestedIntegrationEvent")]
public record SaveWorkflowDefinitionRequestedIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// No constructor sets these, so a property left out of the object initializer stays null, or
    /// false for the booleans.
    /// </summary>
    public string WorkflowDefinitionId { get; init; }
    public string Name { get; init; }
    public string DisplayName { get; init; }
    public string Description { get; init; }
    public string Tag { get; init; }
    public string Channel { get; init; }
    public string Variables { get; init; }
    public string ContextOptions { get; init; }
    public bool IsSingleton { get; init; }
    public string PersistenceBehavior { get; init; }
    public bool DeleteCompletedInstances { get; init; }
    public bool Publish { get; init; }
    public string Activities { get; init; }
    public string Connections { get; init; }
    public string CustomAttributes { get; init; }
}

/*
 * A record derived from IntegrationEvent that carries an instance id, a built-in agent id, a
 * context string and custom fields; it has no model, module or dataset values.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppAIAgent.Decisions;

/// <summary>
/// The attribute name strings must match each other, like the other records here, where each string
/// equals its record name prefixed with the module.
/// </summary>
[RequestIntegrationEvent("AppAIAgent.RequestForCreateBuiltINAgentDecisionIntegrationEvent")]
[EventName("AppAIAgent.RequestForCreateBuiltINAgentDecisionIntegrationEvent")]
public record RequestForCreateBuiltINAgentDecisionIntegrationEvent(
    Guid Id,
    string InstanceId,
    string BuiltInAgentId,
    string Context,
    Dictionary<string, string> CustomFields)
    : IntegrationEvent;

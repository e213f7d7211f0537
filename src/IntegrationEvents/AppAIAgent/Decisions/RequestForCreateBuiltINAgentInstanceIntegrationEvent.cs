/*
 * A record derived from IntegrationEvent that carries only a built-in agent id, a context string
 * and custom fields, with no instance id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppAIAgent.Decisions;

/// <summary>
/// Its record type has no instance id, unlike the built-in agent decision request, so none can be
/// passed with it.
/// </summary>
[RequestIntegrationEvent("AppAIAgent.RequestForCreateBuiltINAgentInstanceIntegrationEvent")]
[EventName("AppAIAgent.RequestForCreateBuiltINAgentInstanceIntegrationEvent")]
public record RequestForCreateBuiltINAgentInstanceIntegrationEvent(
    Guid Id,
    string BuiltInAgentId,
    string Context,
    Dictionary<string, string> CustomFields)
    : IntegrationEvent;

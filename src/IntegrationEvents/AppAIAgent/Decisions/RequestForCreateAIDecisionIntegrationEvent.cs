/*
 * A positional record derived from IntegrationEvent that packs a model name, module name, current
 * state, context, dataset and instance ids, and a string map of custom fields into one bus
 * message.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppAIAgent.Decisions;

/// <summary>
/// Both attributes take the same name string, so a rename must change both or the two labels
/// diverge.
/// </summary>
[RequestIntegrationEvent("AppAIAgent.RequestForCreateAIDecisionIntegrationEvent")]
[EventName("AppAIAgent.RequestForCreateAIDecisionIntegrationEvent")]
public record RequestForCreateAIDecisionIntegrationEvent(
    Guid Id,
    string ModelName,
    string ModuleName,
    string CurrentState,
    string Context,
    string DatasetId,
    string InstanceId,
    Dictionary<string, string> CustomFields)
    : IntegrationEvent;

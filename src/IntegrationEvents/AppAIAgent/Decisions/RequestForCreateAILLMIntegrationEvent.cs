/*
 * The same kind of record as the decision request but without a current-state value: model and
 * module names, context, dataset and instance ids, and custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppAIAgent.Decisions;

/// <summary>
/// Synthesized record equality compares CustomFields by reference, so two events with equal
/// dictionary contents still compare unequal.
/// </summary>
[RequestIntegrationEvent("AppAIAgent.RequestForCreateAILLMIntegrationEvent")]
[EventName("AppAIAgent.RequestForCreateAILLMIntegrationEvent")]
public record RequestForCreateAILLMIntegrationEvent(
    Guid Id,
    string ModelName,
    string ModuleName,
    string Context,
    string DatasetId,
    string InstanceId,
    Dictionary<string, string> CustomFields)
    : IntegrationEvent;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppAIAgent.DatasetInstances;

//Note: this event deosnt need to have route information
public record DatasetInstanceCreatedIntegrationEvent(
    string Name,
    string Instruction,
    string ConnectionString,
    string LLMConfigurationId,
    string RunsOn,
    string ApprovalInstanceId,
    string ActionTaken,
    string State,
    string DatasetId,
    bool? IsEnabled,
    string Context,
    string CurrentState,
    string InstnaceId,
    bool IsSaved = false) : IntegrationEvent;

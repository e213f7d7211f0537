/*
 * Announces a new step of an approval definition, giving its id, name, policy, sequence and parent
 * definition id, as an init-only positional record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalDefinitionSteps;

[EventName("WorkflowService.ApprovalDefinitionStepCreatedIntegrationEvent")]
public record ApprovalDefinitionStepCreatedIntegrationEvent(Guid Id, string Name, string Policy, int Sequence,
    Guid ApprovalDefinitionId) : IntegrationEvent;

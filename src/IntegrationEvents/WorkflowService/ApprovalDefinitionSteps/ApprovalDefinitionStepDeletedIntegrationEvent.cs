/*
 * Carries the same five fields as the created step event, so a deletion reports the step's name,
 * policy and sequence along with its id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalDefinitionSteps;

[EventName("WorkflowService.ApprovalDefinitionStepDeletedIntegrationEvent")]
public record ApprovalDefinitionStepDeletedIntegrationEvent(Guid Id, string Name, string Policy, int Sequence,
    Guid ApprovalDefinitionId) : IntegrationEvent;

/*
 * Matches the created and deleted step events field for field; only the record type and its
 * attached event name tell them apart.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalDefinitionSteps;

[EventName("WorkflowService.ApprovalDefinitionStepUpdatedIntegrationEvent")]
public record ApprovalDefinitionStepUpdatedIntegrationEvent(Guid Id, string Name, string Policy, int Sequence,
    Guid ApprovalDefinitionId) : IntegrationEvent;

/*
 * Announces a new approval definition with its id, name and description under a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalDefinitions;

[EventName("WorkflowService.ApprovalDefinitionCreatedIntegrationEvent")]
public record ApprovalDefinitionCreatedIntegrationEvent(Guid Id, string Name, string Description) : IntegrationEvent;

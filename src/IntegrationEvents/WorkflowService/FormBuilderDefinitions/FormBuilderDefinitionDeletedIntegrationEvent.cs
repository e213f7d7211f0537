/*
 * Immutable record announcing a deleted form-builder definition, sent as an integration event with
 * its name, description and approval definition id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderDefinitions;

/// <summary>
/// Via nameof, the event name is WorkflowService.FormBuilderDefinitionDeletedIntegrationEvent, so
/// renaming the record changes it.
/// </summary>
[EventName($"WorkflowService.{nameof(FormBuilderDefinitionDeletedIntegrationEvent)}")]
public record FormBuilderDefinitionDeletedIntegrationEvent(Guid Id, string Name, string Description,
    string ApprovalDefinitionId) : IntegrationEvent;

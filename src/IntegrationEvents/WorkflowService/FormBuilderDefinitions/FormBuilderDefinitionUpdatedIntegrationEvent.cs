/*
 * Immutable record announcing an updated form-builder definition, sent as an integration event
 * with the same properties as the deletion event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderDefinitions;

/// <summary>
/// Via nameof, the event name follows the record's name, so renaming the record changes it.
/// </summary>
[EventName($"WorkflowService.{nameof(FormBuilderDefinitionUpdatedIntegrationEvent)}")]
public record FormBuilderDefinitionUpdatedIntegrationEvent(Guid Id, string Name, string Description,
    string ApprovalDefinitionId) : IntegrationEvent;

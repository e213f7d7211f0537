/*
 * Positional record deriving from IntegrationEvent that carries a form builder field's updated
 * settings; the nullable members may be absent, and IsRequired is true when a caller omits it.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderDefinitionFields;

[EventName("WorkflowService.FormBuilderDefinitionFieldUpdatedIntegrationEvent")]
public record FormBuilderDefinitionFieldUpdatedIntegrationEvent(
    Guid Id,
    string FieldName,
    string FieldType,
    string DefaultValue,
    Guid? FormBuilderDefinitionStepId,
    int? MaxValue,
    int? MinValue,
    int? FieldSeq,
    bool IsRequired = true) : IntegrationEvent;

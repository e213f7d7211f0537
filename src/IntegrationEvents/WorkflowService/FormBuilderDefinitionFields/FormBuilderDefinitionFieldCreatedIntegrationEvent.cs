/*
 * Immutable record announcing a created form-builder field, sent as an integration event and
 * carrying the field's name, type, default, limits, order and step link.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderDefinitionFields;

/// <summary>
/// Via nameof, the event name is WorkflowService.FormBuilderDefinitionFieldCreatedIntegrationEvent
/// and changes if the record is renamed; IsRequired is true when omitted.
/// </summary>
[EventName($"WorkflowService.{nameof(FormBuilderDefinitionFieldCreatedIntegrationEvent)}")]
public record FormBuilderDefinitionFieldCreatedIntegrationEvent(Guid Id, string FieldName, string FieldType,
    string DefaultValue, Guid? FormBuilderDefinitionStepId, int? MaxValue,
    int? MinValue, int? FieldSeq, bool IsRequired = true) : IntegrationEvent;

/*
 * Immutable record announcing a deleted form-builder field, sent as an integration event with the
 * same positional properties as the creation event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderDefinitionFields;

/// <summary>
/// Via nameof, the event name follows the record's name; the step link, limits and sequence may be
/// null, and IsRequired is true when omitted.
/// </summary>
[EventName($"WorkflowService.{nameof(FormBuilderDefinitionFieldDeletedIntegrationEvent)}")]
public record FormBuilderDefinitionFieldDeletedIntegrationEvent(Guid Id, string FieldName, string FieldType,
    string DefaultValue, Guid? FormBuilderDefinitionStepId, int? MaxValue,
    int? MinValue, int? FieldSeq, bool IsRequired = true) : IntegrationEvent;

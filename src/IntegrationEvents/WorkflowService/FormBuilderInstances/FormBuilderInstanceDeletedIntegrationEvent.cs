/*
 * Defines a deleted-instance integration event whose payload mirrors the created event field for
 * field.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderInstances;

/// <summary>
/// The parameter list matches the created event exactly, so this name string and the record type
/// are what tell the two apart.
/// </summary>
[EventName("WorkflowService.FormBuilderInstanceDeletedIntegrationEvent")]
public record FormBuilderInstanceDeletedIntegrationEvent(Guid Id, string FormBuilderDefinitionName,
        string FormBuilderDefinitionId, Dictionary<string, string> CustomFields,
        string ApprovalInstanceId, string ApprovalDefinitionId, string FormBuilderDefinitionJson,
        bool IsSubmitted = false)
    : IntegrationEvent;

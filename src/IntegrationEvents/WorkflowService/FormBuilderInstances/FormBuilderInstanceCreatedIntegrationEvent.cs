/*
 * Defines an immutable integration event record for a created form builder instance, carrying its
 * id, definition name, id and JSON, custom fields and approval ids.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderInstances;

/// <summary>
/// IsSubmitted defaults to false when omitted; record equality compares CustomFields by reference,
/// not by contents.
/// </summary>
[EventName("WorkflowService.FormBuilderInstanceCreatedIntegrationEvent")]
public record FormBuilderInstanceCreatedIntegrationEvent(Guid Id, string FormBuilderDefinitionName,
        string FormBuilderDefinitionId, Dictionary<string, string> CustomFields,
        string ApprovalInstanceId, string ApprovalDefinitionId, string FormBuilderDefinitionJson, 
        bool IsSubmitted = false)
    : IntegrationEvent;

/*
 * Announces a change to a filled-in form instance, carrying the definition it came from, its
 * approval ids, the definition's JSON text, the entered custom field values and whether the form
 * was submitted. The constructor stores each argument, and Deconstruct returns all eight in the
 * same order.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderInstances;

[EventName("WorkflowService.FormBuilderInstanceUpdatedIntegrationEvent")]
public record FormBuilderInstanceUpdatedIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// IsSubmitted is optional, so callers that leave it out get false.
    /// </summary>
    public FormBuilderInstanceUpdatedIntegrationEvent(Guid Id,
        string FormBuilderDefinitionName,
        string FormBuilderDefinitionId,
        Dictionary<string, string> CustomFields,
        string ApprovalInstanceId,
        string ApprovalDefinitionId,
        string FormBuilderDefinitionJson,
        bool IsSubmitted = false)
    {
        this.Id = Id;
        this.FormBuilderDefinitionName = FormBuilderDefinitionName;
        this.FormBuilderDefinitionId = FormBuilderDefinitionId;
        // The dictionary is kept by reference, not copied, so later changes by the caller show up
        // in this event.
        this.CustomFields = CustomFields;
        this.ApprovalInstanceId = ApprovalInstanceId;
        this.ApprovalDefinitionId = ApprovalDefinitionId;
        this.FormBuilderDefinitionJson = FormBuilderDefinitionJson;
        this.IsSubmitted = IsSubmitted;
    }
    public Guid Id { get; init; }
    public string FormBuilderDefinitionName { get; init; }
    public string FormBuilderDefinitionId { get; init; }
    public Dictionary<string, string> CustomFields { get; init; }
    public string ApprovalInstanceId { get; init; }
    public string ApprovalDefinitionId { get; init; }
    public string FormBuilderDefinitionJson { get; init; }
    /// <summary>
    /// The initializer is always replaced by the constructor's assignment, whose parameter also
    /// defaults to false.
    /// </summary>
    public bool IsSubmitted { get; init; } = false;

    public void Deconstruct(out Guid Id,
        out string FormBuilderDefinitionName,
        out string FormBuilderDefinitionId,
        out Dictionary<string, string> CustomFields,
        out string ApprovalInstanceId,
        out string ApprovalDefinitionId,
        out string FormBuilderDefinitionJson,
        out bool IsSubmitted)
    {
        Id = this.Id;
        FormBuilderDefinitionName = this.FormBuilderDefinitionName;
        FormBuilderDefinitionId = this.FormBuilderDefinitionId;
        // Hands out the same dictionary instance, and record equality compares CustomFields by
        // reference, so two events with equal but separate dictionaries are not equal.
        CustomFields = this.CustomFields;
        ApprovalInstanceId = this.ApprovalInstanceId;
        ApprovalDefinitionId = this.ApprovalDefinitionId;
        FormBuilderDefinitionJson = this.FormBuilderDefinitionJson;
        IsSubmitted = this.IsSubmitted;
    }
}

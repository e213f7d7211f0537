/*
 * Announces a newly created form definition with its Guid id, name, description and approval
 * definition id as an immutable event record under a fixed event name. Deconstruct hands the
 * values back in constructor order.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderDefinitions;

[EventName("WorkflowService.FormBuilderDefinitionCreatedIntegrationEvent")]
public record FormBuilderDefinitionCreatedIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// ApprovalDefinitionId stays a string while Id is a Guid, and no conversion or check is done
    /// on it.
    /// </summary>
    public FormBuilderDefinitionCreatedIntegrationEvent(Guid Id, string Name, string Description, string ApprovalDefinitionId)
    {
        this.Id = Id;
        this.Name = Name;
        this.Description = Description;
        this.ApprovalDefinitionId = ApprovalDefinitionId;
    }
    public Guid Id { get; init; }
    public string Name { get; init; }
    public string Description { get; init; }
    public string ApprovalDefinitionId { get; init; }

    public void Deconstruct(out Guid Id, out string Name, out string Description, out string ApprovalDefinitionId)
    {
        Id = this.Id;
        Name = this.Name;
        Description = this.Description;
        ApprovalDefinitionId = this.ApprovalDefinitionId;
    }
}

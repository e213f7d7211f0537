/*
 * Describes a newly created form definition step as an immutable record sent as an integration
 * event under the fixed name in its attribute. The constructor stores the four values, and
 * Deconstruct returns them in the same order, so `var (id, number, name, definitionId) = evt;`
 * unpacks them.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderDefinitionSteps;

[EventName("WorkflowService.FormBuilderDefinitionStepCreatedIntegrationEvent")]
public record FormBuilderDefinitionStepCreatedIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// Values are stored as passed, with no null or range check; FormBuilderDefinitionId may be
    /// null.
    /// </summary>
    public FormBuilderDefinitionStepCreatedIntegrationEvent(Guid Id, int StepNumber, string StepName, Guid? FormBuilderDefinitionId)
    {
        this.Id = Id;
        this.StepNumber = StepNumber;
        this.StepName = StepName;
        this.FormBuilderDefinitionId = FormBuilderDefinitionId;
    }
    public Guid Id { get; init; }
    public int StepNumber { get; init; }
    public string StepName { get; init; }
    public Guid? FormBuilderDefinitionId { get; init; }

    public void Deconstruct(out Guid Id, out int StepNumber, out string StepName, out Guid? FormBuilderDefinitionId)
    {
        Id = this.Id;
        StepNumber = this.StepNumber;
        StepName = this.StepName;
        FormBuilderDefinitionId = this.FormBuilderDefinitionId;
    }
}

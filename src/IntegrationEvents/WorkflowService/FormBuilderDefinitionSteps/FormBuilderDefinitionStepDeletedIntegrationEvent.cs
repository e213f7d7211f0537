/*
 * Reports a deleted form definition step with the same four fields as the created and updated step
 * events, so only the type and the attribute's event name tell them apart. Init-only properties
 * let a `with` expression copy the event with changed values while leaving the original untouched.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderDefinitionSteps;

[EventName("WorkflowService.FormBuilderDefinitionStepDeletedIntegrationEvent")]
public record FormBuilderDefinitionStepDeletedIntegrationEvent : IntegrationEvent
{
    public FormBuilderDefinitionStepDeletedIntegrationEvent(Guid Id, int StepNumber, string StepName, Guid? FormBuilderDefinitionId)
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

    /// <summary>
    /// The out parameters follow the constructor's order, so positional unpacking matches
    /// construction.
    /// </summary>
    public void Deconstruct(out Guid Id, out int StepNumber, out string StepName, out Guid? FormBuilderDefinitionId)
    {
        Id = this.Id;
        StepNumber = this.StepNumber;
        StepName = this.StepName;
        FormBuilderDefinitionId = this.FormBuilderDefinitionId;
    }
}

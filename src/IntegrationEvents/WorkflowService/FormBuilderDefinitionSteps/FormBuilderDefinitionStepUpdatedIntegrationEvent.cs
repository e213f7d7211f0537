/*
 * Announces an updated form definition step, carrying its id, number, name and optional parent
 * definition id. Because it is a record, two instances compare equal when all four property values
 * match, such as two events built from identical arguments.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.FormBuilderDefinitionSteps;

[EventName("WorkflowService.FormBuilderDefinitionStepUpdatedIntegrationEvent")]
public record FormBuilderDefinitionStepUpdatedIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// Nothing checks StepNumber, so zero or negative numbers pass through unchanged.
    /// </summary>
    public FormBuilderDefinitionStepUpdatedIntegrationEvent(Guid Id, int StepNumber, string StepName, Guid? FormBuilderDefinitionId)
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

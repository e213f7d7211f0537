/*
 * Positional record with the same id, job title id and description fields, typed as the updated
 * event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;

/// <summary>
/// Because nameof supplies this name, renaming the record also changes the event name.
/// </summary>
[EventName("LordezoHR." + nameof(JobTitleRequirementsAndSkillsUpdatedIntegrationEvent))]
public record JobTitleRequirementsAndSkillsUpdatedIntegrationEvent(Guid Id, Guid JobTitleId, string Description) : IntegrationEvent;

/*
 * Positional record carrying an id, the owning job title's id and a description, derived from
 * IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;

/// <summary>
/// Because nameof builds this name, renaming the record also changes the published event name.
/// </summary>
[EventName("LordezoHR." + nameof(JobTitleRequirementsAndSkillsCreatedIntegrationEvent))]
public record JobTitleRequirementsAndSkillsCreatedIntegrationEvent(Guid Id, Guid JobTitleId, string Description) : IntegrationEvent;

/*
 * Positional record with the same three fields as the created event: id, job title id and
 * description.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;

/// <summary>
/// The name is the "LordezoHR." prefix plus the record's own name, so a rename changes it.
/// </summary>
[EventName("LordezoHR." + nameof(JobTitleRequirementsAndSkillsDeletedIntegrationEvent))]
public record JobTitleRequirementsAndSkillsDeletedIntegrationEvent(Guid Id, Guid JobTitleId, string Description) : IntegrationEvent;

/*
 * Record payload announcing an updated job title with its id, name and job family Guid.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.JobTitles;

/// <summary>
/// The module prefix keeps this event name apart from other modules' JobTitleUpdated events.
/// </summary>
[EventName("CyvavoSuccessionManagement." + nameof(JobTitleUpdatedIntegrationEvent))]
public record JobTitleUpdatedIntegrationEvent(string Id, string JobName, Guid JobFamilyId) :
    IntegrationEvent;

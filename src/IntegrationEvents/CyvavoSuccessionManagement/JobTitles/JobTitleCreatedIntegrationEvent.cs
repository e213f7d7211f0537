/*
 * Record payload announcing a created job title, carrying its string id, name and job family Guid.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.JobTitles;

/// <summary>
/// nameof keeps the prefixed event name in step with renames.
/// </summary>
[EventName("CyvavoSuccessionManagement." + nameof(JobTitleCreatedIntegrationEvent))]
public record JobTitleCreatedIntegrationEvent(string Id, string JobName, Guid JobFamilyId) :
    IntegrationEvent;

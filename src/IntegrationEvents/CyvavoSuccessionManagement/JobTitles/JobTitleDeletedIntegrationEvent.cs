/*
 * Record payload announcing a deleted job title, still carrying its name and job family Guid.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.JobTitles;

/// <summary>
/// The event name is the module prefix, a dot, then this record's type name.
/// </summary>
[EventName("CyvavoSuccessionManagement." + nameof(JobTitleDeletedIntegrationEvent))]
public record JobTitleDeletedIntegrationEvent(string Id, string JobName, Guid JobFamilyId) :
    IntegrationEvent;

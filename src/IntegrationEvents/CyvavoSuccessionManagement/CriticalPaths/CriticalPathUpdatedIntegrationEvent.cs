using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.CriticalPaths;

/// <summary>
/// Critical Path update success Integration Event
/// </summary>
/// <param name="Id">Id of the updated Critical Path. The <see cref="CriticalPathResponse"/></param>
/// <param name="JobFamilyId">Job Family of the updated Critical Path. The <see cref="CriticalPathResponse"/></param>
[EventName("CyvavoSuccessionManagement." + nameof(CriticalPathUpdatedIntegrationEvent))]
public record CriticalPathUpdatedIntegrationEvent(string Id, Guid JobFamilyId)
	: IntegrationEvent;

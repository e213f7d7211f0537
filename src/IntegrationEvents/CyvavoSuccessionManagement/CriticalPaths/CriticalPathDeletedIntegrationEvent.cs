using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.CriticalPaths;

/// <summary>
/// Critical Path deletion success Integration Event
/// </summary>
/// <param name="Id">Id of the deleted Critical Path. The <see cref="CriticalPathResponse"/></param>
/// <param name="JobFamilyId">Job Family of the deleted Critical Path. The <see cref="CriticalPathResponse"/></param>
[EventName("CyvavoSuccessionManagement." + nameof(CriticalPathDeletedIntegrationEvent))]
public record CriticalPathDeletedIntegrationEvent(string Id, Guid JobFamilyId)
	: IntegrationEvent;

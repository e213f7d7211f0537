#nullable enable

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.CriticalPaths;

/// <summary>
/// Critical Path creation success Integration Event
/// </summary>
/// <param name="Id">Id of the created Critical Path. The <see cref="CriticalPathResponse"/></param>
/// <param name="JobFamilyId">Job Family of the created Critical Path. The <see cref="CriticalPathResponse"/></param>
[EventName("CyvavoSuccessionManagement." + nameof(CriticalPathCreatedIntegrationEvent))]
public record CriticalPathCreatedIntegrationEvent(string Id, Guid JobFamilyId)
	: IntegrationEvent;

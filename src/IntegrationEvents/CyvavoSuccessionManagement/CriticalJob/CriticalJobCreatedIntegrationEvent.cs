#nullable enable

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.CriticalJob;

/// <summary>
/// Critical Job creation success Integration Event
/// </summary>
/// <param name="Id">Id of the created Critical Job. The <see cref="CriticalJobResponse"/></param>
/// <param name="ReasonId">Reason of the created Critical Job. The <see cref="CriticalJobResponse"/></param>
/// <param name="JobTitleId">Job Title of the created Critical Job. The <see cref="CriticalJobResponse"/></param>
/// <param name="SelectSuccessor">Select Successor of the created Critical Job. The <see cref="CriticalJobResponse"/></param>
/// <param name="CriticalPosition">Critical Position of the created Critical Job. The <see cref="CriticalJobResponse"/></param>
[EventName("CyvavoSuccessionManagement." + nameof(CriticalJobCreatedIntegrationEvent))]
public record CriticalJobCreatedIntegrationEvent(string Id,
	string? CriticalPosition,
	string? SelectSuccessor,
	Guid? ReasonId,
	Guid? JobTitleId)
	: IntegrationEvent;

#nullable enable

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.CriticalJob;

/// <summary>
/// Critical Job deletion success Integration Event
/// </summary>
/// <param name="Id">Id of the deleted Critical Job. The <see cref="CriticalJobResponse"/></param>
/// <param name="ReasonId">Reason of the deleted Critical Job. The <see cref="CriticalJobResponse"/></param>
/// <param name="JobTitleId">Job Title of the deleted Critical Job. The <see cref="CriticalJobResponse"/></param>
/// <param name="SelectSuccessor">Select Successor of the deleted Critical Job. The <see cref="CriticalJobResponse"/></param>
/// <param name="CriticalPosition">Critical Position of the deleted Critical Job. The <see cref="CriticalJobResponse"/></param>
[EventName("CyvavoSuccessionManagement." + nameof(CriticalJobDeletedIntegrationEvent))]
public record CriticalJobDeletedIntegrationEvent(string Id,
	string? CriticalPosition,
	string? SelectSuccessor,
	Guid? ReasonId,
	Guid? JobTitleId)
	: IntegrationEvent;

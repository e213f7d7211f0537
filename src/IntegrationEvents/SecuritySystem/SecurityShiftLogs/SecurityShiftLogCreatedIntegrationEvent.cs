/*
 * Immutable integration event carrying the full field set of a newly created security shift log.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityShiftLogs;

/// <summary>
/// Positional parameters become init-only properties, so the payload cannot change after
/// construction.
/// </summary>
[EventName("SecuritySystem.SecurityShiftLogCreatedIntegrationEvent")]
public record SecurityShiftLogCreatedIntegrationEvent(Guid Id, DateTime LogDate, string Shift, string TimeIn,
    string TimeOut, string Notes, Guid SecurityGuardId, Guid AssignmentLocationId, string ApprovalInstanceId,
    bool IsSubmitted) : IntegrationEvent;

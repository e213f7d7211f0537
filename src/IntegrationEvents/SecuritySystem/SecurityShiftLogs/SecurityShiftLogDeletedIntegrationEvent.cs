/*
 * Immutable integration event for a deleted security shift log, carrying the same fields as the
 * created event rather than only the Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityShiftLogs;

[EventName("SecuritySystem.SecurityShiftLogDeletedIntegrationEvent")]
public record SecurityShiftLogDeletedIntegrationEvent(Guid Id, DateTime LogDate, string Shift, string TimeIn,
    string TimeOut, string Notes, Guid SecurityGuardId, Guid AssignmentLocationId, string ApprovalInstanceId,
    bool IsSubmitted) : IntegrationEvent;

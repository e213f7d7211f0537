/*
 * Record carrying a shift log's full updated state: the date, shift, string times, notes, guard
 * and location ids, approval instance id and submitted flag.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityShiftLogs;

[EventName("SecuritySystem.SecurityShiftLogUpdatedIntegrationEvent")]
public record SecurityShiftLogUpdatedIntegrationEvent(
    Guid Id, DateTime LogDate, string Shift, string TimeIn,
    string TimeOut, string Notes, Guid SecurityGuardId,
    Guid AssignmentLocationId,
    string ApprovalInstanceId,
    bool IsSubmitted) : IntegrationEvent;

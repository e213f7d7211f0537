/*
 * Immutable integration event for an updated shift schedule log entry, carrying attendance and the
 * parent schedule's Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityShiftScheduleLogs;

/// <summary>
/// AssignmentLocationId is nullable, so consumers must handle a missing location.
/// </summary>
[EventName("SecuritySystem.SecurityShiftScheduleLogUpdatedIntegrationEvent")]
public record SecurityShiftScheduleLogUpdatedIntegrationEvent(Guid Id, string Shift, DateTime ShiftDate,
    Guid? AssignmentLocationId, string Attendance, Guid SecurityShiftScheduleId) : IntegrationEvent;

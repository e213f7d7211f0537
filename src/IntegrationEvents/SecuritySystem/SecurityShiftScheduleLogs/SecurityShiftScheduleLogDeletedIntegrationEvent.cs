/*
 * Defines a positional record deriving from IntegrationEvent with the created-log event's fields,
 * for a deleted entry.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityShiftScheduleLogs;

/// <summary>
/// AssignmentLocationId may be null.
/// </summary>
[EventName("SecuritySystem.SecurityShiftScheduleLogDeletedIntegrationEvent")]
public record SecurityShiftScheduleLogDeletedIntegrationEvent(Guid Id, string Shift, DateTime ShiftDate, Guid? AssignmentLocationId, string Attendance, Guid SecurityShiftScheduleId) : IntegrationEvent;

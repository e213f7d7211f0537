/*
 * Defines a positional record deriving from IntegrationEvent that carries the fields of a created
 * schedule log entry.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityShiftScheduleLogs;

/// <summary>
/// AssignmentLocationId is the only nullable field.
/// </summary>
[EventName("SecuritySystem.SecurityShiftScheduleLogCreatedIntegrationEvent")]
public record SecurityShiftScheduleLogCreatedIntegrationEvent(Guid Id, string Shift, DateTime ShiftDate, Guid? AssignmentLocationId, string Attendance, Guid SecurityShiftScheduleId) : IntegrationEvent;

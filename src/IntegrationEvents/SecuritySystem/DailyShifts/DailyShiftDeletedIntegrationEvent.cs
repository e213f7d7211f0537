/*
 * Immutable record that carries a full snapshot of a deleted daily shift, with the same fields as
 * the created event. Its control-room contents are typed as
 * ControlRoomContentCreatedIntegrationEvent items.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.ControlRoomContents;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.DailyShifts;

/// <summary>
/// Through nameof, the name string becomes SecuritySystem.DailyShiftDeletedIntegrationEvent, which
/// differs from the created event's name only in the type-name part.
/// </summary>
[EventName("SecuritySystem." + nameof(DailyShiftDeletedIntegrationEvent))]
public record DailyShiftDeletedIntegrationEvent(
    Guid Id,
    DateTime DailyShiftDate,
    string Shift,
    string ReceivedShift,
    string FromTime,
    string ToTime,
    int EmployeesTotal,
    int PresentEmployees,
    int Absent,
    int SickLeave,
    int OnLeave,
    int AnnualVaction,
    List<ControlRoomContentCreatedIntegrationEvent> ControlRoomContents,
    Guid SecurityGuardId,
    string ShiftWorkDetails) : IntegrationEvent;

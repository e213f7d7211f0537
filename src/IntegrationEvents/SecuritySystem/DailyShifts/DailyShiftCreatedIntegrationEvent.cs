/*
 * Immutable record that describes a daily security shift: its date, shift labels, time strings,
 * staff attendance counts, nested control-room contents and assigned guard. It derives from
 * IntegrationEvent so it can travel as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.ControlRoomContents;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.DailyShifts;

/// <summary>
/// Through nameof, the name string becomes SecuritySystem.DailyShiftCreatedIntegrationEvent, so
/// renaming the record also changes that name.
/// </summary>
[EventName("SecuritySystem." + nameof(DailyShiftCreatedIntegrationEvent))]
public record DailyShiftCreatedIntegrationEvent(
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

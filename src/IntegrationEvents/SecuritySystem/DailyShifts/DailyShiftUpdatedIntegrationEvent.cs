/*
 * Carries an update to one daily shift over the event bus: string times, headcounts, work details
 * and the guard id, reusing the created control-room content event as the element type of its
 * content list.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.ControlRoomContents;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.DailyShifts;


/// <summary>
/// Record equality compares the List by reference, so two events holding separate but identical
/// content lists are not equal.
/// </summary>
[EventName("SecuritySystem.DailyShiftUpdatedIntegrationEvent")]
public record DailyShiftUpdatedIntegrationEvent(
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
    string ShiftWorkDetails
) : IntegrationEvent;

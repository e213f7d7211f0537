/*
 * Describes a newly created daily coordinator roster for the event bus: a date, day, department,
 * three shift assignments, days off, leave and per-shift notes, tied to one security guard.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.DailyCoordinators;

/// <summary>
/// Positional record, so each parameter becomes an init-only property that consumers read by this
/// exact name.
/// </summary>
[EventName("SecuritySystem.DailyCoordinatorCreatedIntegrationEvent")]
public record DailyCoordinatorCreatedIntegrationEvent(
      Guid Id,
    DateTime DailyCoordinatiorDate,
    string Day,
    string SecurityDepartment,
    string FirstShift,
    string SecondShift,
    string ThirdShift,
    string DayOff,
    string AnnualVaction,
    string OtherVaction,
    string FirstShiftNotes,
    string SecondShiftNotes,
    string ThirdShiftNotes,
    Guid SecurityGuardId
) : IntegrationEvent;

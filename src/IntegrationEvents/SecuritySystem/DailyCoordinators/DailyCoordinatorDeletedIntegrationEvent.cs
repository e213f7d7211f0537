/*
 * Immutable message with a snapshot of a deleted daily security-coordination entry: its id, date
 * and day, department, the three shift assignments with their notes, day-off and leave fields, and
 * the linked guard's id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.DailyCoordinators;

/// <summary>
/// Positional record arguments bind by order, so reordering these parameters would silently swap
/// same-typed string values at every call site.
/// </summary>
[EventName("SecuritySystem.DailyCoordinatorDeletedIntegrationEvent")]
public record DailyCoordinatorDeletedIntegrationEvent(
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
    Guid SecurityGuardId) : IntegrationEvent;

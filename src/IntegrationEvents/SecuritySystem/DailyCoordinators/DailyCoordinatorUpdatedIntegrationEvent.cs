/*
 * Immutable message with the state of an updated daily security-coordination entry, holding the
 * same fields in the same order as the deleted-entry event but tagged with its own event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.DailyCoordinators;

/// <summary>
/// Eleven of the parameters are strings, so callers building this record positionally must keep
/// this exact order or values land in the wrong fields.
/// </summary>
[EventName("SecuritySystem.DailyCoordinatorUpdatedIntegrationEvent")]
public record DailyCoordinatorUpdatedIntegrationEvent(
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

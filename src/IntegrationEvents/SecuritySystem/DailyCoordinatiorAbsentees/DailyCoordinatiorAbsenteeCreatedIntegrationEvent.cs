/*
 * Carries a newly recorded absentee entry, linking one security guard and one daily coordinator by
 * their Guids.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.DailyCoordinatiorAbsentees;

/// <summary>
/// Shift, work time, reason and notes are sent as plain strings.
/// </summary>
[EventName("SecuritySystem.DailyCoordinatiorAbsenteeCreatedIntegrationEvent")]
public record DailyCoordinatiorAbsenteeCreatedIntegrationEvent(
    Guid Id,
    string Shift,
    string ShiftWorkTime,
    string Reason,
    string OtherNotes,
    Guid SecurityGuardId,
    Guid DailyCoordinatorId) : IntegrationEvent;

/*
 * Carries an absentee entry's new state with the same fields as the create and delete events,
 * sending the full record rather than only changed values.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.DailyCoordinatiorAbsentees;

[EventName("SecuritySystem.DailyCoordinatiorAbsenteeUpdatedIntegrationEvent")]
public record DailyCoordinatiorAbsenteeUpdatedIntegrationEvent(
      Guid Id,
      string Shift,
      string ShiftWorkTime,
      string Reason,
      string OtherNotes,
      Guid SecurityGuardId,
      Guid DailyCoordinatorId) : IntegrationEvent;

/*
 * Announces removal of an absentee entry but still sends every field, so receivers get the whole
 * record and not only its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.DailyCoordinatiorAbsentees;

[EventName("SecuritySystem.DailyCoordinatiorAbsenteeDeletedIntegrationEvent")]
public record DailyCoordinatiorAbsenteeDeletedIntegrationEvent(
       Guid Id,
       string Shift,
       string ShiftWorkTime,
       string Reason,
       string OtherNotes,
       Guid SecurityGuardId,
       Guid DailyCoordinatorId) : IntegrationEvent;

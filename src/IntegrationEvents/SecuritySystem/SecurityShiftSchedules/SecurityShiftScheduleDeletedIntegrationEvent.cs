/*
 * Defines a positional record deriving from IntegrationEvent with the created-schedule event's
 * four fields, for a deleted schedule.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityShiftSchedules;

[EventName("SecuritySystem.SecurityShiftScheduleDeletedIntegrationEvent")]
public record SecurityShiftScheduleDeletedIntegrationEvent(Guid Id, DateTime MonthFrom, DateTime MonthTo, Guid SecurityGuardId) : IntegrationEvent;

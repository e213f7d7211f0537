/*
 * Defines a positional record deriving from IntegrationEvent with the same four schedule fields,
 * for an updated schedule.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityShiftSchedules;

[EventName("SecuritySystem.SecurityShiftScheduleUpdatedIntegrationEvent")]
public record SecurityShiftScheduleUpdatedIntegrationEvent(Guid Id, DateTime MonthFrom, DateTime MonthTo, Guid SecurityGuardId) : IntegrationEvent;

/*
 * Defines a positional record deriving from IntegrationEvent that carries a created schedule's Id,
 * MonthFrom, MonthTo and SecurityGuardId.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityShiftSchedules;

[EventName("SecuritySystem.SecurityShiftScheduleCreatedIntegrationEvent")]
public record SecurityShiftScheduleCreatedIntegrationEvent(Guid Id, DateTime MonthFrom, DateTime MonthTo, Guid SecurityGuardId) : IntegrationEvent;

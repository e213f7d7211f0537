/*
 * Immutable event record carrying a created leave type's Id, LeaveType and Code.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.LeaveType;

[EventName("LordezoHR.LeaveTypeCreatedIntegrationEvent")]
public record LeaveTypeCreatedIntegrationEvent(
Guid Id,
string LeaveType,
string Code) : IntegrationEvent;

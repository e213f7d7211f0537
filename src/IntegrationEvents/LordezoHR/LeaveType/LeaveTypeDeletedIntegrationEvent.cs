/*
 * Immutable event record with the same three fields as the created event, for a deleted leave
 * type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.LeaveType;

[EventName("LordezoHR.LeaveTypeDeletedIntegrationEvent")]
public record LeaveTypeDeletedIntegrationEvent(
Guid Id,
string LeaveType,
string Code) : IntegrationEvent;

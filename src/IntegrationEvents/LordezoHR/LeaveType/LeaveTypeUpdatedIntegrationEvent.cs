/*
 * Integration event record for an updated leave type, carrying its Id, name and code as an
 * IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.LeaveType;

[EventName("LordezoHR.LeaveTypeUpdatedIntegrationEvent")]
public record LeaveTypeUpdatedIntegrationEvent(
	Guid Id,
	string LeaveType,
	string Code)
	: IntegrationEvent;

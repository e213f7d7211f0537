/*
 * Integration event record carrying an updated sub-department's id, name, parent department id and
 * code, tagged with an event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.SubDepartment;

[EventName($"LordezoHR.SubDepartmentUpdatedIntegrationEvent")]
public record SubDepartmentUpdatedIntegrationEvent(
	Guid Id
	, string Name
	, Guid DepartmentId
	, string Code)
	: IntegrationEvent;

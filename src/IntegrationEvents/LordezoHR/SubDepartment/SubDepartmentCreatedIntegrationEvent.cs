/*
 * Integration event record carrying a created sub-department's id, name, parent department id and
 * code, tagged with an event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.SubDepartment;

[EventName($"LordezoHR.SubDepartmentCreatedIntegrationEvent")]
public record SubDepartmentCreatedIntegrationEvent(
	Guid Id
	, string Name
	, Guid DepartmentId
	, string Code)
	: IntegrationEvent;

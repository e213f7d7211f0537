/*
 * Positional record that carries a created department's id, name, description, dimension, two
 * manager strings and code, with value-based equality.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Department;

[EventName("LordezoHR.DepartmentCreatedIntegrationEvent")]
public record DepartmentCreatedIntegrationEvent(Guid Id, string Name, string Description, string Dimension, string Manager, string Manager2, string Code) : IntegrationEvent;

/*
 * Positional record for department updates whose seven fields match the created and deleted
 * records, differing only in type and EventName string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Department;

[EventName("LordezoHR.DepartmentUpdatedIntegrationEvent")]
public record DepartmentUpdatedIntegrationEvent(Guid Id, string Name, string Description, string Dimension, string Manager, string Manager2, string Code) : IntegrationEvent;

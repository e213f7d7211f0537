/*
 * Positional record for department deletions, holding the same seven fields as the created record
 * but under its own EventName string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Department;

[EventName("LordezoHR.DepartmentDeletedIntegrationEvent")]

public record DepartmentDeletedIntegrationEvent(Guid Id, string Name, string Description, string Dimension, string Manager, string Manager2, string Code) : IntegrationEvent;

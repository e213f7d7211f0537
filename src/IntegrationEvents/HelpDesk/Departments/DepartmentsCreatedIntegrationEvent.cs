/*
 * Positional record deriving from IntegrationEvent that carries only a department's id and name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Departments;

[EventName("HelpDesk.DepartmentsCreatedIntegrationEvent")]
public record DepartmentsCreatedIntegrationEvent(string Id, string Name) : IntegrationEvent;

/*
 * Carries the department's id and name, whose positional properties are init-only, so an instance
 * stays unchanged.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Departments;

[EventName("HelpDesk.DepartmentsUpdatedIntegrationEvent")]
public record DepartmentsUpdatedIntegrationEvent(string Id, string Name) : IntegrationEvent;

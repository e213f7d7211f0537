/*
 * Same two-field id-and-name shape as the created event, as an immutable IntegrationEvent record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Departments;

[EventName("HelpDesk.DepartmentsDeletedIntegrationEvent")]
public record DepartmentsDeletedIntegrationEvent(string Id, string Name) : IntegrationEvent;

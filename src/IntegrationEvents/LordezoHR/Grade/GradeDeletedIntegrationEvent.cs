/*
 * Carries a deleted grade's identifier, number, name and code, the same fields as the creation
 * event.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Grade;

using EventBus.Attr;
using EventBus.Events;

[EventName("LordezoHR.GradeDeletedIntegrationEvent")]
public record GradeDeletedIntegrationEvent(Guid Id, int GradeNumber, string Name, string Code) : IntegrationEvent;

/*
 * Carries a newly created grade's identifier, number, name and code as an immutable integration
 * event record.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Grade;

using EventBus.Attr;
using EventBus.Events;

[EventName("LordezoHR.GradeCreatedIntegrationEvent")]
public record GradeCreatedIntegrationEvent(Guid Id, int GradeNumber, string Name, string Code) : IntegrationEvent;

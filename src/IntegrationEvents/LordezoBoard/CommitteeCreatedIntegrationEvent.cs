/*
 * Record that carries a committee's Guid Id and Name as a board integration event, with an integer
 * Status that defaults to 0 when omitted.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoBoard;

[EventName("Board.CommitteeCreatedIntegrationEvent")]
public record CommitteeCreatedIntegrationEvent(Guid Id, string Name, int Status = 0) : IntegrationEvent;

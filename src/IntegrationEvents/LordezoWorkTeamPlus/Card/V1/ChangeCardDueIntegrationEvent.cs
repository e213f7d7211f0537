/*
 * Positional record that carries a card's string Id and a DateTimeOffset as an IntegrationEvent;
 * the DateTimeOffset keeps its UTC offset.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWorkTeamPlus.Card.V1;

[EventName("LordezoWorkTeamPlus.Card.V1.ChangeCardDueIntegrationEvent")]
public record ChangeCardDueIntegrationEvent(
    string Id,
    DateTimeOffset Start
) : IntegrationEvent;

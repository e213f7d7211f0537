/*
 * Has the same shape as the due-change record, a card Id and an offset-aware Start, and differs
 * only in type name and EventName string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWorkTeamPlus.Card.V1;

[EventName("LordezoWorkTeamPlus.Card.V1.ChangeCardStartIntegrationEvent")]
public record ChangeCardStartIntegrationEvent(
    string Id,
    DateTimeOffset Start
) : IntegrationEvent;

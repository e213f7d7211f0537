/*
 * Positional record that carries a board's id, name, description, URL, owner and workspace strings
 * as an IntegrationEvent; Status defaults to 0 and Permission to 1 when omitted.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWorkTeamPlus.Board.V1;

[EventName("LordezoWorkTeamPlus.Board.V1.BoardCreatedIntegrationEvent")]
public record BoardCreatedIntegrationEvent(
    string Id,
    string Name,
    string Description,
    string Url,
    string OwnerId,
    string WorkSpaceId,
    int Status = 0,
    int Permission = 1
) : IntegrationEvent;

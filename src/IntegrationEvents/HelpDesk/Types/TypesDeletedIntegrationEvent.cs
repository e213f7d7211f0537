/*
 * Carries the Id, Name, Description and Color of a deleted type, all of them as strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Types;

[EventName("HelpDesk.TypesDeletedIntegrationEvent")]
public record TypesDeletedIntegrationEvent(
    string Id,
    string Name,
    string Description,
    string Color) : IntegrationEvent;

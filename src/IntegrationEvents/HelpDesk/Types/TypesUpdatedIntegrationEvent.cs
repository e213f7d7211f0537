/*
 * Carries the Id, Name, Description and Color of an updated type; the positional parameters become
 * init-only properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Types;

[EventName("HelpDesk.TypesUpdatedIntegrationEvent")]
public record TypesUpdatedIntegrationEvent(
    string Id,
    string Name,
    string Description,
    string Color) : IntegrationEvent;

/*
 * Positional record carrying Id, Name and Description strings, tagged with the updated-event name
 * for the bus.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.RequestTypes;

[EventName("HelpDesk.RequestTypesUpdatedIntegrationEvent")]
public record RequestTypesUpdatedIntegrationEvent
    (string Id, string Name, string Description) : IntegrationEvent;

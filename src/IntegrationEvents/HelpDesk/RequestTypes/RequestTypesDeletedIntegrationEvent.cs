/*
 * Same shape as the created event: Id, Name and Description strings, published under a
 * deleted-event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.RequestTypes;

[EventName("HelpDesk.RequestTypesDeletedIntegrationEvent")]
public record RequestTypesDeletedIntegrationEvent
    (string Id, string Name, string Description) : IntegrationEvent;

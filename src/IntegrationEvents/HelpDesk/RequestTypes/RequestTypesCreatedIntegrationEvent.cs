/*
 * Positional record carrying a request type's Id, Name and Description as init-only string
 * properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.RequestTypes;

[EventName("HelpDesk.RequestTypesCreatedIntegrationEvent")]
public record RequestTypesCreatedIntegrationEvent
    (string Id, string Name, string Description) : IntegrationEvent;

/*
 * Immutable IntegrationEvent record holding Id, Name and Description strings, all set through its
 * positional constructor.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Services;

[EventName("HelpDesk.ServicesCreatedIntegrationEvent")]
public record ServicesCreatedIntegrationEvent(string Id,string Name, string Description) : IntegrationEvent;

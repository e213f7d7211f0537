/*
 * Immutable record sharing the Id, Name and Description fields of the other services records; its
 * event name sets it apart.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Services;

[EventName("HelpDesk.ServicesUpdatedIntegrationEvent")]
public record ServicesUpdatedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;

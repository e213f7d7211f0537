/*
 * Immutable record with the same three string fields as the services created record; only its type
 * and event name differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Services;

[EventName("HelpDesk.ServicesDeletedIntegrationEvent")]
public record ServicesDeletedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;

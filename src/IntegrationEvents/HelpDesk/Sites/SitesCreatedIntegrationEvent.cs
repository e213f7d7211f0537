/*
 * Immutable IntegrationEvent record with only Id and Description strings, and no Name field,
 * unlike the services records.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Sites;

[EventName("HelpDesk.SitesCreatedIntegrationEvent")]
public record SitesCreatedIntegrationEvent(string Id, string Description) : IntegrationEvent;

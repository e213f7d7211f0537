/*
 * Same Id and Description shape as the sites created record, told apart only by its type and event
 * name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Sites;

[EventName("HelpDesk.SitesDeletedIntegrationEvent")]
public record SitesDeletedIntegrationEvent(string Id, string Description) : IntegrationEvent;

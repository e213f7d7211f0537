/*
 * Immutable record with Id and Description strings, structurally identical to the other two sites
 * records.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Sites;

[EventName("HelpDesk.SitesUpdatedIntegrationEvent")]
public record SitesUpdatedIntegrationEvent(string Id, string Description) : IntegrationEvent;

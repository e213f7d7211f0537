/*
 * Immutable IntegrationEvent record with Id and Description strings, tagged with its own event
 * name attribute.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Sources;

[EventName("HelpDesk.SourcesUpdatedIntegrationEvent")]
public record SourcesUpdatedIntegrationEvent(string Id, string Description) : IntegrationEvent;

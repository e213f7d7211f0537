/*
 * Immutable positional record carrying a deleted source's Id and Description, tagged with a fixed
 * event name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Sources;

[EventName( "HelpDesk.SourcesDeletedIntegrationEvent" )]
public record SourcesDeletedIntegrationEvent( string Id, string Description )
	: IntegrationEvent;

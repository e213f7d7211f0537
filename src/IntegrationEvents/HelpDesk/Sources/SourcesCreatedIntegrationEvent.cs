/*
 * Immutable positional record carrying a created source's Id and Description, tagged with a fixed
 * event name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Sources;

[EventName( "HelpDesk.SourcesCreatedIntegrationEvent" )]
public record SourcesCreatedIntegrationEvent( string Id, string Description )
	: IntegrationEvent;

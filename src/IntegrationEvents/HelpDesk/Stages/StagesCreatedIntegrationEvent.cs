/*
 * Immutable positional record carrying a created stage's Id, Name and Description, tagged with a
 * fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Stages;

[EventName( "HelpDesk.StagesCreatedIntegrationEvent" )]
public record StagesCreatedIntegrationEvent( string Id, string Name, string Description )
	: IntegrationEvent;

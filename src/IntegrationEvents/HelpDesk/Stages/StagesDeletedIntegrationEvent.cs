/*
 * Immutable positional record carrying a deleted stage's Id, Name and Description, tagged with a
 * fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Stages;

[EventName( "HelpDesk.StagesDeletedIntegrationEvent" )]
public record StagesDeletedIntegrationEvent( string Id, string Name, string Description )
	: IntegrationEvent;

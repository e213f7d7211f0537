/*
 * Immutable positional record carrying an updated stage's Id, Name and Description, tagged with a
 * fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Stages;

[EventName( "HelpDesk.StagesUpdatedIntegrationEvent" )]
public record StagesUpdatedIntegrationEvent( string Id, string Name, string Description )
	: IntegrationEvent;

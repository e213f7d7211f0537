/*
 * Immutable positional record carrying a deleted status's Id, Name, Description, Color and the
 * StopTimer and Complete flags, tagged with a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Statuss;

[EventName( "HelpDesk.StatussDeletedIntegrationEvent" )]
public record StatussDeletedIntegrationEvent( string Id, string Name, string Description, string Color, bool StopTimer, bool Complete )
	: IntegrationEvent;

/*
 * Immutable positional record carrying an updated status's Id, Name, Description, Color and the
 * StopTimer and Complete flags, tagged with a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Statuss;

[EventName( "HelpDesk.StatussUpdatedIntegrationEvent" )]
public record StatussUpdatedIntegrationEvent( string Id, string Name, string Description, string Color, bool StopTimer, bool Complete )
	: IntegrationEvent;

/*
 * Immutable record derived from IntegrationEvent, carrying three strings: Id, Name and
 * Description.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Impacts;
/// <summary>
/// The event name is the HelpDesk prefix plus the record's type name.
/// </summary>
[EventName("HelpDesk.ImpactsCreatedIntegrationEvent")]
public record ImpactsCreatedIntegrationEvent
	(
		string Id,
		string Name,
		string Description
	)
	: IntegrationEvent;

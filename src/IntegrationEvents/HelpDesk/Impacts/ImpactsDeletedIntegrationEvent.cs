/*
 * Same three-string shape as the created event; only the EventName string differs.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Impacts;

[EventName("HelpDesk.ImpactsDeletedIntegrationEvent")]
public record ImpactsDeletedIntegrationEvent
	(
		string Id,
		string Name,
		string Description
	)
	: IntegrationEvent;

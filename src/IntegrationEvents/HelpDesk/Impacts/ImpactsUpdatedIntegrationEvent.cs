/*
 * Same three-string shape as the created and deleted events; only the EventName string differs.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Impacts;
[EventName("HelpDesk.ImpactsUpdatedIntegrationEvent")]
public record ImpactsUpdatedIntegrationEvent
	(
		string Id,
		string Name,
		string Description
	)
	: IntegrationEvent;

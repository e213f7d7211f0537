/*
 * Declares an integration event record carrying only an order id, tagged with a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents;

[EventName("AppliedLogging.PageVisitedIntegrationEvent")]
public record PageVisitedIntegrationEvent(int OrderId) : IntegrationEvent;

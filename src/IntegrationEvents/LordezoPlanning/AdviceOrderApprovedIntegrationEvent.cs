/*
 * Integration event carrying a list of approved advice orders, published under a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPlanning;

[EventName("LordezoPlanning.AdviceOrderApprovedIntegrationEvent")]
public record AdviceOrderApprovedIntegrationEvent(List<AdviceOrderApprovedIntegration> Orders) : IntegrationEvent;

/*
 * Defines an immutable integration-event record carrying a prefix's Id, Code and Description.
 */
using BuildingBlocks.EventBus;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderPrefix;

/// <summary>
/// Both Code and Description travel with the event, not just Id.
/// </summary>
[EventName("LordezoServices.ServicesOrderPrefixDeletedIntegrationEvent")]
public record ServicesOrderPrefixDeletedIntegrationEvent(Guid Id,string Code,string Description): IntegrationEvent;

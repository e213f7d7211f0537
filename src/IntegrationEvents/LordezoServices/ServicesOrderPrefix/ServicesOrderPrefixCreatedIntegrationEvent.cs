/*
 * Defines an immutable integration-event record carrying a prefix's Guid Id, Code and Description.
 */
using BuildingBlocks.EventBus;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderPrefix;

/// <summary>
/// The event name string is fixed here, separate from the type's namespace.
/// </summary>
[EventName("LordezoServices.ServicesOrderPrefixCreatedIntegrationEvent")]
public record ServicesOrderPrefixCreatedIntegrationEvent(Guid Id,string Code,string Description): IntegrationEvent;

/*
 * Defines a positional record, published as an integration event, that carries a prefix's Guid id,
 * code and description.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderPrefix;

/// <summary>
/// The event name is a fixed string in the attribute, not taken from the record's type name.
/// </summary>
[EventName("LordezoServices.ServicesOrderPrefixUpdatedIntegrationEvent")]
public record ServicesOrderPrefixUpdatedIntegrationEvent(
   Guid Id,
   string Code,
   string Description) : IntegrationEvent;

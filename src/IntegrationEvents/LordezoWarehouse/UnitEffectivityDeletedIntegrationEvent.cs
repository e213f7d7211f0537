/*
 * Announces a unit effectivity deletion under its own event name, with the same fields as the
 * created event, custom fields included.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.UnitEffectivityDeletedIntegrationEvent")]
public record UnitEffectivityDeletedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes,
        Dictionary<string, string> CustomFields)
    : IntegrationEvent;

/*
 * Positional record announcing a created unit effectivity with its id, code, description, nullable
 * enabled flag, notes and string-valued custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.UnitEffectivityCreatedIntegrationEvent")]
public record UnitEffectivityCreatedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes,
        Dictionary<string, string> CustomFields)
    : IntegrationEvent;

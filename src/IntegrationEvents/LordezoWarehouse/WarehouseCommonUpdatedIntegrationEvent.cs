/*
 * Carries an updated warehouse common record and, unlike the unit effectivity update event, also
 * includes a DocCode string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Resolves to "LordezoWarehouse.WarehouseCommonUpdatedIntegrationEvent"; IsEnabled is nullable, so
/// null is a third state besides true and false.
/// </summary>
[EventName($"{nameof(BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse)}.{nameof(WarehouseCommonUpdatedIntegrationEvent)}")]
public record WarehouseCommonUpdatedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes,
    Dictionary<string, string> CustomFields, string DocCode) : IntegrationEvent;

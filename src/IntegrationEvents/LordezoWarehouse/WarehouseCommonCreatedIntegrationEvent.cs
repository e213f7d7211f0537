/*
 * Carries a created warehouse common record, DocCode included, as an immutable positional record
 * derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Resolves to "LordezoWarehouse.WarehouseCommonCreatedIntegrationEvent", since nameof keeps only
/// the last namespace segment.
/// </summary>
[EventName($"{nameof(BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse)}.{nameof(WarehouseCommonCreatedIntegrationEvent)}")]
public record WarehouseCommonCreatedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes,
    Dictionary<string, string> CustomFields, string DocCode) : IntegrationEvent;

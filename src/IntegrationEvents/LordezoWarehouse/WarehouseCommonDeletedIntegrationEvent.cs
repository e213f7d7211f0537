/*
 * Carries a deleted warehouse common record with the same fields as the created and updated
 * events, DocCode included.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Record equality compares CustomFields by reference, so two events whose dictionaries hold equal
/// entries still count as unequal.
/// </summary>
[EventName($"{nameof(BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse)}.{nameof(WarehouseCommonDeletedIntegrationEvent)}")]
public record WarehouseCommonDeletedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes,
    Dictionary<string, string> CustomFields, string DocCode) : IntegrationEvent;

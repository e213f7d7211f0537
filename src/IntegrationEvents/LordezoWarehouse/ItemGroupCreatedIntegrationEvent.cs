/*
 * Defines the message announcing a new item group, carrying every field of the group as positional
 * record properties built on IntegrationEvent.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

/// <summary>
/// The name resolves at compile time to "LordezoWarehouse.ItemGroupCreatedIntegrationEvent", so
/// renaming the record also changes this string.
/// </summary>
[EventName($"LordezoWarehouse.{nameof(ItemGroupCreatedIntegrationEvent)}")]
public record ItemGroupCreatedIntegrationEvent(Guid Id, string GroupCode, string GroupDescription,
        Guid GroupTypeId, string VatCodeId, Guid? DefaultUnitId,
        Guid? DefaultWarehouseId, bool? IsEnabled, bool? BuyInspectRequired,
        bool? ReturnSellInspectRequired, string Notes,
        Dictionary<string, string> CustomFields) : IntegrationEvent;

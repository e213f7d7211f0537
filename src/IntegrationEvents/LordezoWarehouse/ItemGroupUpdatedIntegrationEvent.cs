/*
 * Positional record carrying an updated item group's fields, including its GroupTypeId, optional
 * default unit and warehouse, and inspection flags.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;
/// <summary>
/// The bool? and Guid? parameters accept null, which is a value distinct from false or Guid.Empty.
/// </summary>
[EventName("LordezoWarehouse.ItemGroupUpdatedIntegrationEvent")]
public record ItemGroupUpdatedIntegrationEvent(Guid Id,string GroupCode,string GroupDescription,Guid GroupTypeId,string VatCodeId,Guid? DefaultUnitId,Guid? DefaultWarehouseId,bool? IsEnabled,bool? BuyInspectRequired,bool? ReturnSellInspectRequired,string Notes,Dictionary<string,string> CustomFields) : IntegrationEvent;

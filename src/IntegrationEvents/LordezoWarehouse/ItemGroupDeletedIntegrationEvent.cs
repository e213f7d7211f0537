/*
 * Defines the message for a removed item group, carrying the same full set of fields as the
 * creation event rather than only the Id.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

/// <summary>
/// Because nameof builds the name, renaming the record changes the event name.
/// </summary>
[EventName($"LordezoWarehouse.{nameof(ItemGroupDeletedIntegrationEvent)}")]
public record ItemGroupDeletedIntegrationEvent(Guid Id, string GroupCode, string GroupDescription, Guid GroupTypeId, 
					string VatCodeId, Guid? DefaultUnitId, 
					Guid? DefaultWarehouseId, bool? IsEnabled, 
					bool? BuyInspectRequired, bool? ReturnSellInspectRequired, 
					string Notes, Dictionary<string, string> CustomFields) : IntegrationEvent;

/*
 * An immutable positional record event carrying an item type's code, description, notes, a string
 * map of custom fields and several optional settings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse
{
    /// <summary>
    /// Each nullable flag and the method ID can arrive as null, which is distinct from false or
    /// zero.
    /// </summary>
    [EventName("LordezoWarehouse.ItemTypeUpdatedIntegrationEvent")]
    public record ItemTypeUpdatedIntegrationEvent(
       Guid Id,
       string ItemTypeCode,
       string ItemTypeDescription,
       bool? AllowSell,
       bool? AllowPurchase,
       bool? MaintainStock,
       int? DefaultItemMethodId,
       bool? IsEnabled,
       string Notes ,
       Dictionary<string, string> CustomFields
   ) : IntegrationEvent;
}

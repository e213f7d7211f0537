/*
 * Positional record describing a deleted item group type, with the same fields as the created
 * event.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;
/// <summary>
/// The name is a literal string, so it stays the same if the record type is renamed.
/// </summary>
[EventName("LordezoWarehouse.ItemGroupTypeDeletedIntegrationEvent")]
public record ItemGroupTypeDeletedIntegrationEvent(Guid Id,string TheCode,string TheDescription,bool? IsEnabled,string Notes,Dictionary<string,string> CustomFields) : IntegrationEvent;

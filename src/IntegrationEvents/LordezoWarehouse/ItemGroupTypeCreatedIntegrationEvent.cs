/*
 * Positional record describing a created item group type, derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;
/// <summary>
/// Record equality compares CustomFields by reference, so two events whose dictionaries hold equal
/// contents in separate instances are unequal.
/// </summary>
[EventName("LordezoWarehouse.ItemGroupTypeCreatedIntegrationEvent")]
public record ItemGroupTypeCreatedIntegrationEvent(Guid Id,string TheCode,string TheDescription,bool? IsEnabled,string Notes,Dictionary<string,string> CustomFields) : IntegrationEvent;

/*
 * Immutable event record for an updated item group type, carrying its Guid identifier, code,
 * description, enabled flag, notes and string-keyed custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// IsEnabled is nullable, so it can be absent as well as true or false.
/// </summary>
[EventName("LordezoWarehouse.ItemGroupTypeUpdatedIntegrationEvent")]
public record ItemGroupTypeUpdatedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes, Dictionary<string, string> CustomFields) : IntegrationEvent;

/*
 * Positional record that carries a deleted storage zone's full field set as an integration event;
 * apart from Id, each value, including the custom-field dictionary, may be null.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.StorageZone;

/// <summary>
/// This literal stays the same if the record's type name changes.
/// </summary>
[EventName("LordezoWarehouse.StorageZoneDeletedIntegrationEvent")]
public record StorageZoneDeletedIntegrationEvent(Guid Id,
    string? ZoneCode,
    string? ZoneDescription,
    string? Owner,
    string? Conditions,
    string? SecurityLevel,
    string? Restricts,
    bool? IsEnabled,
    string? Notes,
    Dictionary<string, string>? CustomFields) : IntegrationEvent;

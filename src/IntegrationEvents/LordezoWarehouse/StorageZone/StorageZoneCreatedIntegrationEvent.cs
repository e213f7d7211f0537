/*
 * Defines the storage-zone-created message as a positional record on IntegrationEvent, with
 * nullable optional fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.StorageZone;

/// <summary>
/// Record equality compares CustomFields by reference, not by its contents.
/// </summary>
[EventName("LordezoWarehouse.StorageZoneCreatedIntegrationEvent")]
public record StorageZoneCreatedIntegrationEvent(
    Guid Id,
    string ZoneCode,
    string ZoneDescription,
    string? Owner,
    string? Conditions,
    string? SecurityLevel,
    string? Restricts,
    bool? IsEnabled,
    string? Notes,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.StorageZone;

/// <summary>
/// Same fields as the deleted event. The name string follows the same "LordezoWarehouse." plus
/// type-name pattern as its siblings.
/// </summary>
[EventName("LordezoWarehouse.StorageZoneUpdatedIntegrationEvent")]
public record StorageZoneUpdatedIntegrationEvent(Guid Id,
    string? ZoneCode,
    string? ZoneDescription,
    string? Owner,
    string? Conditions,
    string? SecurityLevel,
    string? Restricts,
    bool? IsEnabled,
    string? Notes,
    Dictionary<string, string>? CustomFields) : IntegrationEvent;

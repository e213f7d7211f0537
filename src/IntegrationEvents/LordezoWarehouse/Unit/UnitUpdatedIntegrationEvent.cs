/*
 * Defines the unit-updated message as a record on IntegrationEvent that carries the unit's full
 * field set.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Unit;

/// <summary>
/// RoundingFactor and IsEnabled may be null, unlike UnitCategoryId and CustomFields.
/// </summary>
[EventName("LordezoWarehouse.UnitUpdatedIntegrationEvent")]
public record UnitUpdatedIntegrationEvent(
    Guid Id,
    string UnitCode,
    string UnitDescription,
    Guid UnitCategoryId,
    double? RoundingFactor,
    bool? IsEnabled,
    string? Notes,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;

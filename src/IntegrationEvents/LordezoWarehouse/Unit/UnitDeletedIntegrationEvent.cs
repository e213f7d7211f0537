/*
 * Defines the unit-deleted message as a record on IntegrationEvent that carries the whole unit,
 * not only its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Unit;

/// <summary>
/// Has the same fields as UnitUpdatedIntegrationEvent; only the type and the name string differ.
/// </summary>
[EventName("LordezoWarehouse.UnitDeletedIntegrationEvent")]
public record UnitDeletedIntegrationEvent(
    Guid Id,
    string UnitCode,
    string UnitDescription,
    Guid UnitCategoryId,
    double? RoundingFactor,
    bool? IsEnabled,
    string? Notes,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;

/*
 * Positional record that packages a product class's data as an integration event; only Id is
 * non-nullable, and every other field may arrive null.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

/// <summary>
/// The event name is a fixed literal, so renaming the record leaves this string unchanged.
/// </summary>
[EventName("LordezoWarehouse.ProductClassCreatedIntegrationEvent")]
public record ProductClassCreatedIntegrationEvent(Guid Id,
    string? TheCode,
    string? TheDescription,
    bool? IsEnabled,
    string? Notes,
    Dictionary<string, string>? CustomFields) : IntegrationEvent;

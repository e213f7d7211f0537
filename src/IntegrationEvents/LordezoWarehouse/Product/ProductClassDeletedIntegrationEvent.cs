/*
 * Defines an immutable integration event record that carries an item's id, code, description,
 * nullable enabled flag, notes and custom key-value fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

/// <summary>
/// Record equality compares CustomFields by reference, so two events whose dictionaries are built
/// separately but hold the same entries are not equal.
/// </summary>
[EventName("LordezoWarehouse.ProductClassDeletedIntegrationEvent")]
public record ProductClassDeletedIntegrationEvent(
    Guid Id,
    string TheCode,
    string TheDescription,
    bool? IsEnabled,
    string Notes,
    Dictionary<string,string> CustomFields) : IntegrationEvent;

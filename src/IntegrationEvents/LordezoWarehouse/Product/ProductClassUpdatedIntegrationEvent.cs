/*
 * A separate record type deriving from IntegrationEvent, with the same payload shape as
 * ProductClassDeletedIntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product;

/// <summary>
/// IsEnabled is nullable, so null stays distinct from false; a with-expression copy shares the same
/// CustomFields dictionary instance.
/// </summary>
[EventName("LordezoWarehouse.ProductClassUpdatedIntegrationEvent")]
public record ProductClassUpdatedIntegrationEvent(
    Guid Id,
    string TheCode,
    string TheDescription,
    bool? IsEnabled,
    string Notes,
    Dictionary<string,string> CustomFields) : IntegrationEvent;

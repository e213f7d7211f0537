/*
 * Positional record that carries price list, item and currency identifiers plus a decimal price as
 * an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PricesListItem;

/// <summary>
/// nameof makes the event name "LordezoPurchase.PricesListItemCreatedIntegrationEvent", so renaming
/// the record changes it.
/// </summary>
[EventName($"LordezoPurchase.{nameof(PricesListItemCreatedIntegrationEvent)}")]

public record PricesListItemCreatedIntegrationEvent(
    Guid Id,
    Guid priceListId,
    string itemId,
    string currencyId,
    decimal itemPrice) : IntegrationEvent;

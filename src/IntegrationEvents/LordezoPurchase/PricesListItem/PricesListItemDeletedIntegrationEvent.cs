/*
 * Carries a deleted price list item: its id, the owning list's id, string item and currency ids,
 * and a decimal price.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PricesListItem
{
    using EventBus.Attr;
    using EventBus.Events;

    [EventName("LordezoPurchase.PricesListItemDeletedIntegrationEvent")]
    public record PricesListItemDeletedIntegrationEvent(Guid Id, Guid priceListId, string itemId, string currencyId, decimal itemPrice) : IntegrationEvent;
}

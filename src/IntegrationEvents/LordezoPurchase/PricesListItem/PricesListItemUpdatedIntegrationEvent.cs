/*
 * Carries updated price list item values. Every field except Id is nullable, so consumers must
 * handle null for each of them.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PricesListItem
{
    using EventBus.Attr;
    using EventBus.Events;

    [EventName("LordezoPurchase.PricesListItemUpdatedIntegrationEvent")]
    public record PricesListItemUpdatedIntegrationEvent(Guid Id, Guid? priceListId, string? itemId, string? currencyId, decimal? itemPrice) : IntegrationEvent;
}

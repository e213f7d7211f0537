/*
 * Carries updated price list values. Unlike the created and deleted events, the name and
 * description may be null here, so consumers must handle null.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PricesList
{
    using EventBus.Attr;
    using EventBus.Events;

    [EventName("LordezoPurchase.PricesListUpdatedIntegrationEvent")]
    public record PricesListUpdatedIntegrationEvent(Guid Id, string? listName, string? description, DateTime? effectiveDate, bool isEnabled) : IntegrationEvent;
}

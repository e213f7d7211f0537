/*
 * Carries a deleted price list with the same fields as the created event, including its
 * non-nullable name and description.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PricesList
{
    using EventBus.Attr;
    using EventBus.Events;

    [EventName("LordezoPurchase.PricesListDeletedIntegrationEvent")]
    public record PricesListDeletedIntegrationEvent(Guid Id, string listName, string description, DateTime? effectiveDate, bool isEnabled) : IntegrationEvent;
}

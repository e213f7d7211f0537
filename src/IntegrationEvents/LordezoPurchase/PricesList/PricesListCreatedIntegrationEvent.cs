/*
 * Carries a newly created price list's id, name, description, optional effective date and enabled
 * flag as an integration event record.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PricesList
{
    using EventBus.Attr;
    using EventBus.Events;

    [EventName("LordezoPurchase.PricesListCreatedIntegrationEvent")]
    public record PricesListCreatedIntegrationEvent(Guid Id, string listName, string description, DateTime? effectiveDate, bool isEnabled) : IntegrationEvent;
}

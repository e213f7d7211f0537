/*
 * Immutable positional record that describes a deleted currency as an integration event; it has
 * the same fields as the created and updated events, minus IsEnabled.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Currencies;

[EventName("LordezoSharedData.CurrenciesDeletedIntegrationEvent")]
public record CurrenciesDeletedIntegrationEvent
    (System.Guid Id, string Currenc, string Description, string CurrentRate, string Average, string Variance)
    : IntegrationEvent;

/*
 * Immutable positional record that carries an updated currency's data as an integration event; its
 * fields match CurrenciesCreatedIntegrationEvent one for one, in the same order.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Currencies;

[EventName("LordezoSharedData.CurrenciesUpdatedIntegrationEvent")]
public record CurrenciesUpdatedIntegrationEvent
    (System.Guid Id, string Currenc, string Description, string CurrentRate, string Average, string Variance, bool IsEnabled)
    : IntegrationEvent;

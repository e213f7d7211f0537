/*
 * Immutable positional record that carries one created currency's data as an integration event,
 * with a Guid Id, string rate fields and an IsEnabled flag.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Currencies;

[EventName("LordezoSharedData.CurrenciesCreatedIntegrationEvent")]
public record CurrenciesCreatedIntegrationEvent
    (System.Guid Id, string Currenc, string Description, string CurrentRate, string Average, string Variance, bool IsEnabled)
    : IntegrationEvent;

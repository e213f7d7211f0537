/*
 * Immutable positional record that carries a currency's names, codes, enabled flag, optional notes
 * and branch as a published integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.Currencies;

/// <summary>
/// Being a record, two instances compare equal when all their fields match.
/// </summary>
[EventName("HelpDesk.CurrencyCreatedIntegrationEvent")]
public record CurrencyCreatedIntegrationEvent(
    Guid Id,
    string CurrencyName,
    string CurrencyCode,
    string SecondLangCurrencyName,
    string SecondLangCurrencyCode,
    bool IsEnabled,
    string? Notes,
    int BranchId) : IntegrationEvent;

/*
 * Declares the integration event record for a currency update, tagged with a fixed event name
 * string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.Currencies;

/// <summary>
/// Carries both currency names and codes, the enabled flag, the notes and the branch.
/// </summary>
[EventName("HelpDesk.CurrencyUpdatedIntegrationEvent")]
public record CurrencyUpdatedIntegrationEvent(Guid Id, string CurrencyName, string CurrencyCode, string SecondLangCurrencyName, string SecondLangCurrencyCode, bool IsEnabled, string Notes, int BranchId) : IntegrationEvent;

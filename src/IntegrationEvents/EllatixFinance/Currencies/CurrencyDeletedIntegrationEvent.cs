/*
 * Deletion event carrying the full currency snapshot (names, codes, flag, notes and branch), not
 * only its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.Currencies;

/// <summary>
/// Its fields match the creation event's, so both can be built from the same currency data.
/// </summary>
[EventName("HelpDesk.CurrencyDeletedIntegrationEvent")]
public record CurrencyDeletedIntegrationEvent(
    Guid Id,
    string CurrencyName,
    string CurrencyCode,
    string SecondLangCurrencyName,
    string SecondLangCurrencyCode,
    bool IsEnabled,
    string? Notes,
    int BranchId) : IntegrationEvent;

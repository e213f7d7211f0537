/*
 * Declares a positional record that carries one entry's amounts, currencies, account, series
 * number, date, branch and confirmation state as an integration event on the event bus.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.DualEntries;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

/// <summary>
/// nameof yields only the simple type name, so the bus name is the literal
/// HelpDesk.DualEntryCreatedIntegrationEvent, whatever the namespace.
/// </summary>
[EventName($"HelpDesk.{nameof(DualEntryCreatedIntegrationEvent)}")]
public record DualEntryCreatedIntegrationEvent
(
    Guid Id,
    Guid ExchangeCurrencyId,
    double ExchangeAmount,
    string SeriesId,
    long TheNumber,
    DateTime TheDate,
    Guid? EntryId,
    Guid AccountId,
    Guid CurrencyId,
    double Amount,
    string Notes,
    int BranchId,
    bool? IsConfirmed,
    Guid? CostCenterId

) : IntegrationEvent;

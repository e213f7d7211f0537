/*
 * Declares a positional record that carries a deleted dual entry's full set of fields as an
 * integration event derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.DualEntries;

/// <summary>
/// EntryId, IsConfirmed and CostCenterId are nullable, so consumers must handle them being absent.
/// </summary>
[EventName("HelpDesk.DualEntryDeletedIntegrationEvent")]
public record DualEntryDeletedIntegrationEvent(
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
    Guid? CostCenterId):IntegrationEvent;

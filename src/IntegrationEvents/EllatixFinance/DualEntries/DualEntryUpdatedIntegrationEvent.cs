/*
 * Declares a positional record that carries an updated dual entry's fields as an integration
 * event, with the same members in the same order as the deleted-entry event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.DualEntries;
/// <summary>
/// Being a record, instances compare by their member values rather than by reference.
/// </summary>
[EventName("HelpDesk.DualEntryUpdatedIntegrationEvent")]
public record DualEntryUpdatedIntegrationEvent(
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

/*
 * Declares an immutable positional record that carries a simple entry's updated details as an
 * integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

// ReSharper disable once CheckNamespace

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.SimpleEntries;

/// <summary>
/// Unlike the receipt voucher event, IsConfirmed is nullable here, so a consumer must handle a
/// missing confirmation value.
/// </summary>
[EventName("HelpDesk.SimpleEntryUpdatedIntegrationEvent")]
public record SimpleEntryUpdatedIntegrationEvent(
    Guid Id,
    Guid ExchangeAccountId,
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
    Guid? CostCenterId) : IntegrationEvent;

/*
 * Declares a positional record with the same fourteen fields as the created-entry event, carried
 * as an integration event; record equality compares these fields member by member.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.ExchangeCurrencies;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

/// <summary>
/// The registered name joins the HelpDesk prefix to the simple type name, giving
/// HelpDesk.ExchangeCurrencyUpdatedIntegrationEvent.
/// </summary>
[EventName($"HelpDesk.{nameof(ExchangeCurrencyUpdatedIntegrationEvent)}")]
public record ExchangeCurrencyUpdatedIntegrationEvent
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

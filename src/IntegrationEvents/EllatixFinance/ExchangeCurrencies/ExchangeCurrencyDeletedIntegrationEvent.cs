/*
 * Immutable message record for a deleted exchange-currency entry, with the same fields, in the
 * same order, as the created event's record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.ExchangeCurrencies;

/// <summary>
/// Positional parameters give the record value equality, so two instances with equal fields compare
/// equal.
/// </summary>
[EventName("HelpDesk.ExchangeCurrencyDeletedIntegrationEvent")]
public record ExchangeCurrencyDeletedIntegrationEvent(Guid Id , Guid ExchangeCurrencyId , double ExchangeAmount , string SeriesId , long TheNumber , DateTime TheDate , Guid? EntryId , Guid AccountId , Guid CurrencyId , double Amount , string Notes , int BranchId , bool? IsConfirmed , Guid? CostCenterId) : IntegrationEvent;

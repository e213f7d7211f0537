/*
 * Immutable message record describing a newly created exchange-currency entry, carrying its
 * amounts, numbering, date, account, currency and branch as an IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.ExchangeCurrencies;

/// <summary>
/// EntryId, IsConfirmed and CostCenterId are nullable, so consumers must handle them being absent.
/// </summary>
[EventName("HelpDesk.ExchangeCurrencyCreatedIntegrationEvent")]
public record ExchangeCurrencyCreatedIntegrationEvent(Guid Id , Guid ExchangeCurrencyId , double ExchangeAmount , string SeriesId , long TheNumber , DateTime TheDate , Guid? EntryId , Guid AccountId , Guid CurrencyId , double Amount , string Notes , int BranchId , bool? IsConfirmed , Guid? CostCenterId) : IntegrationEvent;

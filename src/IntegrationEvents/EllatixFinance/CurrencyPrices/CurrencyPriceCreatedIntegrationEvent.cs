/*
 * Describes a newly created currency price as an integration event record, carrying the currency
 * pair, version stamps, prices, branch and notes.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.CurrencyPrices;

/// <summary>
/// Record equality compares CurrVersion by array reference, so two events with identical version
/// bytes in separate arrays are unequal.
/// </summary>
[EventName("HelpDesk.CurrencyPriceCreatedIntegrationEvent")]
public record CurrencyPriceCreatedIntegrationEvent(
    Guid Id,
    Guid SourceCurrencyId,
    Guid TargetCurrencyId,
    byte[] CurrVersion,
    long? PrevVersion,
    double ExchangePrice,
    double? BuyPrice,
    double? SellPrice,
    double? MinPrice,
    double? MaxPrice,
    int BranchId,
    string? Notes) : IntegrationEvent;

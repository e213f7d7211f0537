/*
 * Integration event pairing a source and target currency with an exchange price, optional buy,
 * sell, min and max prices, and version data.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.CurrencyPrices;

/// <summary>
/// Record equality compares the CurrVersion array by reference, so copies holding identical bytes
/// are unequal.
/// </summary>
[EventName("HelpDesk.CurrencyPriceUpdatedIntegrationEvent")]
public record CurrencyPriceUpdatedIntegrationEvent(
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

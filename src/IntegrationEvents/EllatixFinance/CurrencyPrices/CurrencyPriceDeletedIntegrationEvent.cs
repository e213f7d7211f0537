/*
 * Describes a deleted currency price as an integration event record that carries the full price
 * snapshot, with the same fields as the created event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.CurrencyPrices;

/// <summary>
/// Nullable prices and PrevVersion may be absent, while ExchangePrice, the currency ids and
/// BranchId are always present.
/// </summary>
[EventName("HelpDesk.CurrencyPriceDeletedIntegrationEvent")]
public record CurrencyPriceDeletedIntegrationEvent(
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

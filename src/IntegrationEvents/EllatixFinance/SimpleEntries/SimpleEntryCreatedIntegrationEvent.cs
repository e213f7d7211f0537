using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using JetBrains.Annotations;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.SimpleEntries;

/// <summary>
///     Integration event that is triggered when a new simple entry is created in the EllaTix Finance system.
///     This event is typically used to propagate the creation of a simple financial transaction
///     to other services that need to be aware of these changes.
/// </summary>
/// <remarks>
///     Event name: HelpDesk.SimpleEntryCreatedIntegrationEvent
/// </remarks>
/// <param name="Id">Unique identifier for the simple entry being created</param>
/// <param name="ExchangeAccountId">Identifier of the exchange account associated with the entry</param>
/// <param name="SeriesId">Reference identifier of the entry series</param>
/// <param name="TheNumber">Internal sequential number of the entry</param>
/// <param name="TheDate">Transaction date</param>
/// <param name="EntryId">Optional identifier for a detailed entry (can be null)</param>
/// <param name="AccountId">Account identifier in the chart of accounts</param>
/// <param name="CurrencyId">Currency type identifier of the transaction</param>
/// <param name="Amount">Monetary value of the transaction</param>
/// <param name="Notes">Additional observations or comments about the entry</param>
/// <param name="BranchId">Identifier of the branch or establishment where the entry is recorded</param>
/// <param name="IsConfirmed">Indicates whether the entry has been confirmed/verified (optional)</param>
/// <param name="CostCenterId">Identifier of the cost center associated with the entry (optional)</param>
[EventName("HelpDesk.SimpleEntryCreatedIntegrationEvent")]
[UsedImplicitly]
public record SimpleEntryCreatedIntegrationEvent(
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

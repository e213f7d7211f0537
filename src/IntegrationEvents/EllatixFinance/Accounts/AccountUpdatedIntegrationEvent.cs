/*
 * Carries an account's full state as an immutable record, whose positional values become init-only
 * properties compared by value.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.Accounts;

/// <summary>
/// Of all the values, only AccountCeiling is nullable.
/// </summary>
[EventName("HelpDesk.AccountUpdatedIntegrationEvent")]
public record AccountUpdatedIntegrationEvent(Guid Id, Guid PrimaryAccountId, Guid MainAccountId, string AccountName,
string AccountNo, bool IsSystem, double? AccountCeiling, bool IsEnabled, string Notes, int BranchId, string FinalAccount) : IntegrationEvent;

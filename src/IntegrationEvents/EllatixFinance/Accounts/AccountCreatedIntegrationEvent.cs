/*
 * Immutable integration event record carrying one account's ids, name, number, flags, optional
 * ceiling, notes and branch.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.Accounts;

/// <summary>
/// The attribute gives the event an explicit name string; AccountCeiling may be null.
/// </summary>
[EventName("HelpDesk.AccountCreatedIntegrationEvent")]
public record AccountCreatedIntegrationEvent(Guid Id, Guid PrimaryAccountId, Guid MainAccountId, string AccountName, string AccountNo, bool IsSystem, double? AccountCeiling, bool IsEnabled, string Notes, int BranchId, string FinalAccount) : IntegrationEvent;

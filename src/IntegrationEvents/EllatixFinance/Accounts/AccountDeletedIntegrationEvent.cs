/*
 * Immutable integration event record for an account, carrying the full account field set.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.Accounts;

/// <summary>
/// Carries every field of AccountCreatedIntegrationEvent, not just the Id, under its own event
/// name.
/// </summary>
[EventName("HelpDesk.AccountDeletedIntegrationEvent")]
public record AccountDeletedIntegrationEvent(Guid Id, Guid PrimaryAccountId, Guid MainAccountId, string AccountName, string AccountNo, bool IsSystem, double? AccountCeiling, bool IsEnabled, string Notes, int BranchId, string FinalAccount) : IntegrationEvent;

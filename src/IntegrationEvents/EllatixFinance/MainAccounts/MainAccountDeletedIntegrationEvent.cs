/*
 * Describes a deleted main account as an immutable positional record deriving from
 * IntegrationEvent, so instances compare by value across all twelve fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.MainAccounts;

/// <summary>
/// FatherId is the only nullable parameter; FatherNo is a non-nullable string.
/// </summary>
[EventName("HelpDesk.MainAccountDeletedIntegrationEvent")]
public record MainAccountDeletedIntegrationEvent(
    Guid Id,
    Guid PrimaryAccountId,
    string AccountName,
    string AccountNo,
    string FatherNo,
    Guid? FatherId,
    int Level,
    bool IsSystem,
    bool IsEnabled,
    string Notes,
    int BranchId,
    string FinalAccount) : IntegrationEvent;

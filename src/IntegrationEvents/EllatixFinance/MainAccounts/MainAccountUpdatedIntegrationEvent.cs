/*
 * Describes an updated main account with the same twelve fields as the deleted-account event, as
 * an immutable positional record deriving from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.MainAccounts;

/// <summary>
/// The event name string differs from the deleted event's only in the word Updated.
/// </summary>
[EventName("HelpDesk.MainAccountUpdatedIntegrationEvent")]
public record MainAccountUpdatedIntegrationEvent(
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

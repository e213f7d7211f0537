/*
 * Immutable record describing a newly created main account, including its place in the account
 * tree through parent number, optional parent id and level.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.MainAccounts
{
    /// <summary>
    /// Each positional parameter becomes an init-only property, and the parameter order is the
    /// constructor's argument order.
    /// </summary>
    [EventName("HelpDesk.MainAccountCreatedIntegrationEvent")]
    public record MainAccountCreatedIntegrationEvent(
        Guid Id , Guid PrimaryAccountId , string AccountName , string AccountNo , string FatherNo , Guid? FatherId ,
        int Level , bool IsSystem , bool IsEnabled , string Notes , int BranchId , string FinalAccount) : IntegrationEvent;
}

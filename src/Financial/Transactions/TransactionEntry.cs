/*
 * Holds the fields of a single transaction entry as get/set properties with no logic of its own:
 * reference, account, cost center, debit-or-credit side, status and note. Every member is virtual,
 * so a subclass or proxy can override any of them.
 */
namespace BuildingBlocks.ServiceContracts.Financial.Transactions;

public class TransactionEntry
{
    public virtual string ReferenceId { get; set; }
    public virtual string ReferenceType { get; set; }
    public virtual string AccountId { get; set; }
    public virtual string AnalyticalAccountId { get; set; }
    public virtual string AccountName { get; set; }
    public virtual string AccountCurrencyCode { get; set; }
    public virtual string CostCenterId { get; set; }
    public virtual DrOrCrSide DrCr { get; set; }
    public virtual string DocumentType { get; set; }
    public virtual string TransactionType { get; set; }
    public virtual string TransactionCurrencyCode { get; set; }
    /// <summary>
    /// The three amounts are doubles, which store values in binary, so decimal amounts such as 0.1
    /// are not held exactly.
    /// </summary>
    public virtual double TransactionAmount { get; set; }
    public virtual double CurrencyExchangeAmount { get; set; }
    public virtual double AccountCurrencyAmount { get; set; }
    public virtual string TransactionStatus { get; set; }
    public virtual string? Name { get; set; }
    public virtual string? SlaggyName { get; set; }

    public virtual string Note { get; set; }

}

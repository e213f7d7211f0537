/*
 * Party kinds and journal entry kinds as plain enums. Unknown and JournalEntry are each zero, so
 * each is its enum's default.
 */
namespace BuildingBlocks.ServiceContracts.Financial.EnumTypes;

public enum PartyTypes
{
    Unknown, Customer, Supplier, Shareholder
}

public enum WillKnownJournalEntryTypes
{
    JournalEntry, InterCompanyJournalEntry, BankEntry, CashEntry, CreditCardEntry, DebitNote, CreditNote, ContraEntry, ExciseEntry, WriteOffEntry, OpeningEntry, DepreciationEntry, ExchangeRateRevaluation, AdjustmentEntry, RevaluationEntry
}

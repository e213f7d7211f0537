/*
 * Financial enums for transaction categories, journal status, voucher types, account classes and
 * types, report types, debit/credit side and document types. Each starts with an Unknown or NA
 * member at zero, so an unset value reads as that member. Values are implicit and sequential, so
 * inserting a member shifts the number of every member after it.
 */
namespace BuildingBlocks.ServiceContracts.Financial;
public enum FinancialTransactionCategoryTypes { Unknown, JournalVoucher, SalesInvoice, SalesCreditNote, PurchaseInvoice, PurchaseDebitNote, FixedAsset, Cash, CollectionAllocation, PaymentAllocation }

public enum JournalEntryStatus { Unknown, Template, Draft, Closed, Approved, Posted }
public enum JournalVoucherTypes { Unknown, OpeningBalances, ClosingEntries, AdjustmentEntries, CorrectionEntries, TransferEntries }
public enum AccountClasses { Unknown, Assets, Liabilities, Equity, Expenses, Income, Other }
public enum AccountTypes { Unknown, Posting, Heading, Total, BeginTotal, EndTotal }
public enum FinancialReportTypes { NA, BL, PL }
public enum DrOrCrSide { NA, Dr, Cr }
public enum DocumentTypes
{
    Unknown,
    SalesQuote,
    SalesOrder,
    SalesDelivery,
    SalesInvoice,
    SalesReceipt,
    SalesDebitMemo,
    SalesCreditMemo,
    PurchaseOrder,
    PurchaseReceipt,
    PurchaseInvoice,
    PurchaseDebitMemo,
    PurchaseCreditMemo,
    PurchaseInvoicePayment,
    JournalEntry,
    CustomerAllocation,
}

/*
 * Carries a snapshot of one parameter set as an immutable positional record that derives from
 * IntegrationEvent: an id, effective date and description, payment, receipt and direct-debit
 * switches, tolerance amounts and percentages, batch counters, accounts, number groups and series,
 * and a CustomFields dictionary. The constructor's parameter order is also the order of the
 * compiler-generated Deconstruct. Inserting or reordering a parameter therefore shifts every
 * positional construction or deconstruction, even when the code still compiles because
 * neighbouring fields share a type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.CMGParameters;

/// <summary>
/// The string given here is separate from the C# type name, so renaming the record leaves it
/// unchanged, and it can only be changed by editing it. Record equality compares CustomFields
/// through Dictionary's own Equals, which checks reference identity. Two events with the same
/// scalar values and separately built dictionaries holding the same pairs therefore compare as
/// unequal.
/// </summary>
[EventName("MasterTenant.CMGParametersDeletedIntegrationEvent")]
public record CMGParametersDeletedIntegrationEvent(
    string Id,
    DateTime EffectiveDate,
    string Description,
    bool PaymentsByCompanyGroup,
    bool SelectOnlyFinalizedInvoicesForPayment,
    bool SelectNonApprovedInvoicesForPayment,
    bool SettlePaymentsWithSalesInvoices,
    bool PayCreditSalesInvoices,
    string BankRelationForPayments,
    bool CalculateTaxOnAdvancePaymentsReceipts,
    double MinimumAmountForTaxCalculation,
    bool DirectDebitsByCompanyGroup,
    string BankRelationForDirectDebits,
    bool DebitPurchaseCreditInvoices,
    bool SelectNonApprovedInvoicesForDirectDebits,
    bool SettleDirectDebitsWithPurchaseInvoices,
    bool SelectOnlyFinalizedInvoicesForDirectDebits,
    bool TransactionDateInCaseOfTelebanking,
    float PercentageOfInvoiceLowerThanExpected,
    float PercentageOfInvoiceHigherThanExpected,
    double InvoiceAmountLowerThanExpected,
    double InvoiceAmountHigherThanExpected,
    bool AdjustTaxForDeductions,
    bool LedgerAccountForDeductionsBy,
    bool LpsDiscountForPartialPayments,
    long LastPaymentBatch,
    long LastDirectDebitBatch,
    string PaymentReceiptMethodForChecks,
    string HomeCurrencyForCashForecast,
    bool UseEuroInsteadOfEMUCurrencies,
    bool InvokePaymentProcessAfterSelection,
    string DefaultDeviceForPayments,
    string PaymentProcessDefaultID,
    bool AllowDebitNoteForUnderpayment,
    bool DefaultActionForUnderpayment,
    bool AllowNoActionForOverpayment,
    bool DefaultActionForOverpayment,
    string DefaultDeviceForReceipts,
    bool ReasonForForeignPayment,
    string FactoringCommissionAccount,
    string ContingentLiabilityAccountForFactoring,
    bool TradeNotesParameter,
    double MinimumTradeNoteAmount,
    string CurrencyForTradeNotesGeneration,
    bool CommissionOnPartialPayments,
    string TnpNumberGroup,
    string TnrNumberGroup,
    bool AllowAdvancePaymentCategory,
    double MinimumAmountForDAS2Reporting,
    bool AccountingOfficeForTradeNotes,
    bool ReceiptsAgainstShipments,
    string InterimAccountForWithholdingTax,
    bool BlockDiscountExceedingTolerance,
    bool PaymentBatchApproval,
    bool DirectDebitBatchApproval,
    string ReceiptAcknowledgementNumberGroup,
    string ReceiptAcknowledgementSeries,
    string ReceiptAcknowledgementNumberGroupVatOnCashBasis,
    string ReceiptAcknowledgementSeriesVatOnCashBasis,
    string DeductedBankChargeAccount,
    string InterimDeductedBankChargeTaxAccount,
    string InterimDeductedBankChargeAccount,
    string DirectDebitMandateNumberGroup,
    string MandateSeries,
    bool MultiCompanySelectionOfInvoicesForDirectDebits,
    bool WithholdingTaxOnAdvancePayments,
    bool ReverseDocumentDuringAssignment,
    bool Z4ReportingApplicable,
    double MinimumAmountForZ4Reporting,
    string NumberGroupForElectronicBankStatements,
    string SeriesForElectronicBankStatements,
    string DefaultRemittanceAdviceReason,
    bool AllowOverpayment,
    bool AllowUnderpayment,
    bool AllowNoInvoiceFound,
    string DefaultActionNoInvoiceFound,
    string EbsNumberGroup,
    string EbsSeries,
    string RemittanceAdviceNumberGroupSeries,
    Dictionary<string, string> CustomFields) : IntegrationEvent;

// ReSharper disable once CheckNamespace

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.CMGParameters;

/// <summary>
/// The string in this attribute is fixed text, separate from the record's type and namespace names,
/// so renaming or moving the record leaves it unchanged, and any code matching on this exact text
/// needs the same edit if it changes. Because the record derives from IntegrationEvent, that base
/// must itself be a record. The generated equality, GetHashCode, ToString and with-copy therefore
/// cover the base members plus the 80 declared here, and ToString prints CustomFields only as its
/// type name, not its entries.
/// </summary>
[EventName("MasterTenant.CMGParametersCreatedIntegrationEvent")]
public record CMGParametersCreatedIntegrationEvent: IntegrationEvent
{
    /// <summary>
    /// All 80 values are required: there are no default parameter values, and declaring this
    /// constructor stops the compiler from adding a parameterless one. Many neighbouring parameters
    /// share a type (runs of bool, string and double), so swapping two arguments compiles cleanly
    /// and silently puts a setting into the wrong property. Passing named arguments guards against
    /// that. Nothing is validated: null or empty strings, a null CustomFields, and negative amounts
    /// or percentages all pass straight into the properties.
    /// </summary>
    public CMGParametersCreatedIntegrationEvent(string Id, DateTime EffectiveDate, string Description, bool PaymentsByCompanyGroup, bool SelectOnlyFinalizedInvoicesForPayment, bool SelectNonApprovedInvoicesForPayment, bool SettlePaymentsWithSalesInvoices, bool PayCreditSalesInvoices, string BankRelationForPayments, bool CalculateTaxOnAdvancePaymentsReceipts, double MinimumAmountForTaxCalculation, bool DirectDebitsByCompanyGroup, string BankRelationForDirectDebits, bool DebitPurchaseCreditInvoices, bool SelectNonApprovedInvoicesForDirectDebits, bool SettleDirectDebitsWithPurchaseInvoices, bool SelectOnlyFinalizedInvoicesForDirectDebits, bool TransactionDateInCaseOfTelebanking, float PercentageOfInvoiceLowerThanExpected, float PercentageOfInvoiceHigherThanExpected, double InvoiceAmountLowerThanExpected, double InvoiceAmountHigherThanExpected, bool AdjustTaxForDeductions, bool LedgerAccountForDeductionsBy, bool LpsDiscountForPartialPayments, long LastPaymentBatch, long LastDirectDebitBatch, string PaymentReceiptMethodForChecks, string HomeCurrencyForCashForecast, bool UseEuroInsteadOfEMUCurrencies, bool InvokePaymentProcessAfterSelection, string DefaultDeviceForPayments, string PaymentProcessDefaultID, bool AllowDebitNoteForUnderpayment, bool DefaultActionForUnderpayment, bool AllowNoActionForOverpayment, bool DefaultActionForOverpayment, string DefaultDeviceForReceipts, bool ReasonForForeignPayment, string FactoringCommissionAccount, string ContingentLiabilityAccountForFactoring, bool TradeNotesParameter, double MinimumTradeNoteAmount, string CurrencyForTradeNotesGeneration, bool CommissionOnPartialPayments, string TnpNumberGroup, string TnrNumberGroup, bool AllowAdvancePaymentCategory, double MinimumAmountForDAS2Reporting, bool AccountingOfficeForTradeNotes, bool ReceiptsAgainstShipments, string InterimAccountForWithholdingTax, bool BlockDiscountExceedingTolerance, bool PaymentBatchApproval, bool DirectDebitBatchApproval, string ReceiptAcknowledgementNumberGroup, string ReceiptAcknowledgementSeries, string ReceiptAcknowledgementNumberGroupVatOnCashBasis, string ReceiptAcknowledgementSeriesVatOnCashBasis, string DeductedBankChargeAccount, string InterimDeductedBankChargeTaxAccount, string InterimDeductedBankChargeAccount, string DirectDebitMandateNumberGroup, string MandateSeries, bool MultiCompanySelectionOfInvoicesForDirectDebits, bool WithholdingTaxOnAdvancePayments, bool ReverseDocumentDuringAssignment, bool Z4ReportingApplicable, double MinimumAmountForZ4Reporting, string NumberGroupForElectronicBankStatements, string SeriesForElectronicBankStatements, string DefaultRemittanceAdviceReason, bool AllowOverpayment, bool AllowUnderpayment, bool AllowNoInvoiceFound, string DefaultActionNoInvoiceFound, string EbsNumberGroup, string EbsSeries, string RemittanceAdviceNumberGroupSeries, Dictionary<string, string> CustomFields)
    {
        // Each parameter has the same name as its property, so every assignment needs this. on the
        // left. Written as Id = Id, the parameter would be assigned to itself and the property
        // would stay at its default, with only a compiler warning.
        this.Id = Id;
        this.EffectiveDate = EffectiveDate;
        this.Description = Description;
        this.PaymentsByCompanyGroup = PaymentsByCompanyGroup;
        this.SelectOnlyFinalizedInvoicesForPayment = SelectOnlyFinalizedInvoicesForPayment;
        this.SelectNonApprovedInvoicesForPayment = SelectNonApprovedInvoicesForPayment;
        this.SettlePaymentsWithSalesInvoices = SettlePaymentsWithSalesInvoices;
        this.PayCreditSalesInvoices = PayCreditSalesInvoices;
        this.BankRelationForPayments = BankRelationForPayments;
        this.CalculateTaxOnAdvancePaymentsReceipts = CalculateTaxOnAdvancePaymentsReceipts;
        this.MinimumAmountForTaxCalculation = MinimumAmountForTaxCalculation;
        this.DirectDebitsByCompanyGroup = DirectDebitsByCompanyGroup;
        this.BankRelationForDirectDebits = BankRelationForDirectDebits;
        this.DebitPurchaseCreditInvoices = DebitPurchaseCreditInvoices;
        this.SelectNonApprovedInvoicesForDirectDebits = SelectNonApprovedInvoicesForDirectDebits;
        this.SettleDirectDebitsWithPurchaseInvoices = SettleDirectDebitsWithPurchaseInvoices;
        this.SelectOnlyFinalizedInvoicesForDirectDebits = SelectOnlyFinalizedInvoicesForDirectDebits;
        this.TransactionDateInCaseOfTelebanking = TransactionDateInCaseOfTelebanking;
        // Both tolerance percentages arrive as float, while the absolute tolerances two lines
        // below are double. Each is stored as given, and nothing checks that a lower limit is
        // below its higher counterpart or that the values lie in any range.
        this.PercentageOfInvoiceLowerThanExpected = PercentageOfInvoiceLowerThanExpected;
        this.PercentageOfInvoiceHigherThanExpected = PercentageOfInvoiceHigherThanExpected;
        this.InvoiceAmountLowerThanExpected = InvoiceAmountLowerThanExpected;
        this.InvoiceAmountHigherThanExpected = InvoiceAmountHigherThanExpected;
        this.AdjustTaxForDeductions = AdjustTaxForDeductions;
        this.LedgerAccountForDeductionsBy = LedgerAccountForDeductionsBy;
        this.LpsDiscountForPartialPayments = LpsDiscountForPartialPayments;
        // Both batch counters are copied as plain long values. Nothing here increments them, ties
        // one to the other, or requires them to be positive.
        this.LastPaymentBatch = LastPaymentBatch;
        this.LastDirectDebitBatch = LastDirectDebitBatch;
        this.PaymentReceiptMethodForChecks = PaymentReceiptMethodForChecks;
        this.HomeCurrencyForCashForecast = HomeCurrencyForCashForecast;
        this.UseEuroInsteadOfEMUCurrencies = UseEuroInsteadOfEMUCurrencies;
        this.InvokePaymentProcessAfterSelection = InvokePaymentProcessAfterSelection;
        this.DefaultDeviceForPayments = DefaultDeviceForPayments;
        this.PaymentProcessDefaultID = PaymentProcessDefaultID;
        this.AllowDebitNoteForUnderpayment = AllowDebitNoteForUnderpayment;
        this.DefaultActionForUnderpayment = DefaultActionForUnderpayment;
        this.AllowNoActionForOverpayment = AllowNoActionForOverpayment;
        this.DefaultActionForOverpayment = DefaultActionForOverpayment;
        this.DefaultDeviceForReceipts = DefaultDeviceForReceipts;
        this.ReasonForForeignPayment = ReasonForForeignPayment;
        this.FactoringCommissionAccount = FactoringCommissionAccount;
        this.ContingentLiabilityAccountForFactoring = ContingentLiabilityAccountForFactoring;
        this.TradeNotesParameter = TradeNotesParameter;
        this.MinimumTradeNoteAmount = MinimumTradeNoteAmount;
        this.CurrencyForTradeNotesGeneration = CurrencyForTradeNotesGeneration;
        this.CommissionOnPartialPayments = CommissionOnPartialPayments;
        this.TnpNumberGroup = TnpNumberGroup;
        this.TnrNumberGroup = TnrNumberGroup;
        this.AllowAdvancePaymentCategory = AllowAdvancePaymentCategory;
        this.MinimumAmountForDAS2Reporting = MinimumAmountForDAS2Reporting;
        this.AccountingOfficeForTradeNotes = AccountingOfficeForTradeNotes;
        this.ReceiptsAgainstShipments = ReceiptsAgainstShipments;
        this.InterimAccountForWithholdingTax = InterimAccountForWithholdingTax;
        this.BlockDiscountExceedingTolerance = BlockDiscountExceedingTolerance;
        this.PaymentBatchApproval = PaymentBatchApproval;
        this.DirectDebitBatchApproval = DirectDebitBatchApproval;
        this.ReceiptAcknowledgementNumberGroup = ReceiptAcknowledgementNumberGroup;
        this.ReceiptAcknowledgementSeries = ReceiptAcknowledgementSeries;
        this.ReceiptAcknowledgementNumberGroupVatOnCashBasis = ReceiptAcknowledgementNumberGroupVatOnCashBasis;
        this.ReceiptAcknowledgementSeriesVatOnCashBasis = ReceiptAcknowledgementSeriesVatOnCashBasis;
        this.DeductedBankChargeAccount = DeductedBankChargeAccount;
        this.InterimDeductedBankChargeTaxAccount = InterimDeductedBankChargeTaxAccount;
        this.InterimDeductedBankChargeAccount = InterimDeductedBankChargeAccount;
        this.DirectDebitMandateNumberGroup = DirectDebitMandateNumberGroup;
        this.MandateSeries = MandateSeries;
        this.MultiCompanySelectionOfInvoicesForDirectDebits = MultiCompanySelectionOfInvoicesForDirectDebits;
        this.WithholdingTaxOnAdvancePayments = WithholdingTaxOnAdvancePayments;
        this.ReverseDocumentDuringAssignment = ReverseDocumentDuringAssignment;
        this.Z4ReportingApplicable = Z4ReportingApplicable;
        this.MinimumAmountForZ4Reporting = MinimumAmountForZ4Reporting;
        this.NumberGroupForElectronicBankStatements = NumberGroupForElectronicBankStatements;
        this.SeriesForElectronicBankStatements = SeriesForElectronicBankStatements;
        this.DefaultRemittanceAdviceReason = DefaultRemittanceAdviceReason;
        this.AllowOverpayment = AllowOverpayment;
        this.AllowUnderpayment = AllowUnderpayment;
        this.AllowNoInvoiceFound = AllowNoInvoiceFound;
        this.DefaultActionNoInvoiceFound = DefaultActionNoInvoiceFound;
        this.EbsNumberGroup = EbsNumberGroup;
        this.EbsSeries = EbsSeries;
        this.RemittanceAdviceNumberGroupSeries = RemittanceAdviceNumberGroupSeries;
        // CustomFields keeps the same dictionary instance the caller passed, not a copy. Adding or
        // removing entries in the caller's dictionary after construction changes what this event
        // exposes, and a null argument leaves the property null.
        this.CustomFields = CustomFields;
    }

    /// <summary>
    /// Every property is init-only: it can be set only in the constructor, an object initializer or
    /// a with expression, and is read-only afterwards. A changed setting therefore needs a new
    /// instance, for example evt with { Description = "x" }, which copies all other values and
    /// shares the same CustomFields dictionary.
    /// </summary>
    public string Id { get; init; }
    /// <summary>
    /// Record equality compares this value through DateTime.Equals, which looks only at ticks and
    /// ignores Kind. A UTC value and a local value with the same clock reading count as equal even
    /// though they denote different instants.
    /// </summary>
    public DateTime EffectiveDate { get; init; }
    public string Description { get; init; }
    public bool PaymentsByCompanyGroup { get; init; }
    public bool SelectOnlyFinalizedInvoicesForPayment { get; init; }
    public bool SelectNonApprovedInvoicesForPayment { get; init; }
    public bool SettlePaymentsWithSalesInvoices { get; init; }
    public bool PayCreditSalesInvoices { get; init; }
    /// <summary>
    /// String settings like this one carry whatever text the publisher passed, including null or
    /// empty. The record neither trims nor checks them, and equality compares them by ordinal
    /// value, so differing case makes two events unequal.
    /// </summary>
    public string BankRelationForPayments { get; init; }
    public bool CalculateTaxOnAdvancePaymentsReceipts { get; init; }
    /// <summary>
    /// Monetary thresholds are double and stored without rounding. A value such as 0.1 keeps its
    /// binary approximation, so consumers comparing invoice amounts against it should allow for
    /// that.
    /// </summary>
    public double MinimumAmountForTaxCalculation { get; init; }
    public bool DirectDebitsByCompanyGroup { get; init; }
    public string BankRelationForDirectDebits { get; init; }
    public bool DebitPurchaseCreditInvoices { get; init; }
    public bool SelectNonApprovedInvoicesForDirectDebits { get; init; }
    public bool SettleDirectDebitsWithPurchaseInvoices { get; init; }
    public bool SelectOnlyFinalizedInvoicesForDirectDebits { get; init; }
    public bool TransactionDateInCaseOfTelebanking { get; init; }
    /// <summary>
    /// float keeps about seven significant digits, and the rounding shows once the value is widened
    /// to double for arithmetic with the double amounts. For example, 2.1f becomes
    /// 2.0999999046325684 as a double, so a percentage check can land just on the wrong side of its
    /// boundary.
    /// </summary>
    public float PercentageOfInvoiceLowerThanExpected { get; init; }
    public float PercentageOfInvoiceHigherThanExpected { get; init; }
    public double InvoiceAmountLowerThanExpected { get; init; }
    public double InvoiceAmountHigherThanExpected { get; init; }
    public bool AdjustTaxForDeductions { get; init; }
    public bool LedgerAccountForDeductionsBy { get; init; }
    public bool LpsDiscountForPartialPayments { get; init; }
    public long LastPaymentBatch { get; init; }
    public long LastDirectDebitBatch { get; init; }
    public string PaymentReceiptMethodForChecks { get; init; }
    public string HomeCurrencyForCashForecast { get; init; }
    public bool UseEuroInsteadOfEMUCurrencies { get; init; }
    public bool InvokePaymentProcessAfterSelection { get; init; }
    public string DefaultDeviceForPayments { get; init; }
    public string PaymentProcessDefaultID { get; init; }
    public bool AllowDebitNoteForUnderpayment { get; init; }
    /// <summary>
    /// These two default actions are typed bool, so each carries one of only two states.
    /// DefaultActionNoInvoiceFound below is a string and can carry any text, so consumers read the
    /// two kinds differently.
    /// </summary>
    public bool DefaultActionForUnderpayment { get; init; }
    public bool AllowNoActionForOverpayment { get; init; }
    public bool DefaultActionForOverpayment { get; init; }
    public string DefaultDeviceForReceipts { get; init; }
    public bool ReasonForForeignPayment { get; init; }
    public string FactoringCommissionAccount { get; init; }
    public string ContingentLiabilityAccountForFactoring { get; init; }
    public bool TradeNotesParameter { get; init; }
    public double MinimumTradeNoteAmount { get; init; }
    public string CurrencyForTradeNotesGeneration { get; init; }
    public bool CommissionOnPartialPayments { get; init; }
    public string TnpNumberGroup { get; init; }
    public string TnrNumberGroup { get; init; }
    public bool AllowAdvancePaymentCategory { get; init; }
    public double MinimumAmountForDAS2Reporting { get; init; }
    public bool AccountingOfficeForTradeNotes { get; init; }
    public bool ReceiptsAgainstShipments { get; init; }
    public string InterimAccountForWithholdingTax { get; init; }
    public bool BlockDiscountExceedingTolerance { get; init; }
    public bool PaymentBatchApproval { get; init; }
    public bool DirectDebitBatchApproval { get; init; }
    /// <summary>
    /// Each number group travels with a separate series string, and the record keeps no link
    /// between a group and its series. Pairing them depends only on which properties a consumer
    /// reads together.
    /// </summary>
    public string ReceiptAcknowledgementNumberGroup { get; init; }
    public string ReceiptAcknowledgementSeries { get; init; }
    public string ReceiptAcknowledgementNumberGroupVatOnCashBasis { get; init; }
    public string ReceiptAcknowledgementSeriesVatOnCashBasis { get; init; }
    public string DeductedBankChargeAccount { get; init; }
    public string InterimDeductedBankChargeTaxAccount { get; init; }
    public string InterimDeductedBankChargeAccount { get; init; }
    public string DirectDebitMandateNumberGroup { get; init; }
    public string MandateSeries { get; init; }
    public bool MultiCompanySelectionOfInvoicesForDirectDebits { get; init; }
    public bool WithholdingTaxOnAdvancePayments { get; init; }
    public bool ReverseDocumentDuringAssignment { get; init; }
    /// <summary>
    /// The flag and the threshold on the next line are independent values. A minimum amount is
    /// carried even when the flag is false, and the same holds for the DAS2 threshold and the trade
    /// note minimum further up.
    /// </summary>
    public bool Z4ReportingApplicable { get; init; }
    public double MinimumAmountForZ4Reporting { get; init; }
    public string NumberGroupForElectronicBankStatements { get; init; }
    public string SeriesForElectronicBankStatements { get; init; }
    public string DefaultRemittanceAdviceReason { get; init; }
    public bool AllowOverpayment { get; init; }
    public bool AllowUnderpayment { get; init; }
    public bool AllowNoInvoiceFound { get; init; }
    public string DefaultActionNoInvoiceFound { get; init; }
    public string EbsNumberGroup { get; init; }
    public string EbsSeries { get; init; }
    public string RemittanceAdviceNumberGroupSeries { get; init; }
    /// <summary>
    /// Record equality and GetHashCode use Dictionary's own Equals and GetHashCode, which are
    /// reference identity. Two events with identical custom entries in different dictionary
    /// instances are not equal, while a with-copy shares the dictionary and compares equal on this
    /// property.
    /// </summary>
    public Dictionary<string, string> CustomFields { get; init; }

    /// <summary>
    /// The record uses an explicit constructor rather than positional parameters, so the compiler
    /// generates no Deconstruct; this hand-written one enables forms such as var (id, date, _, ...)
    /// = evt. Each pattern needs exactly 80 slots in this order, which matches the constructor's
    /// parameter order. Adding, removing or reordering a setting means the same change in the
    /// constructor, the property list and here. Otherwise positional callers silently bind values
    /// to the wrong variables wherever adjacent types coincide.
    /// </summary>
    public void Deconstruct(out string Id, out DateTime EffectiveDate, out string Description, out bool PaymentsByCompanyGroup, out bool SelectOnlyFinalizedInvoicesForPayment, out bool SelectNonApprovedInvoicesForPayment, out bool SettlePaymentsWithSalesInvoices, out bool PayCreditSalesInvoices, out string BankRelationForPayments, out bool CalculateTaxOnAdvancePaymentsReceipts, out double MinimumAmountForTaxCalculation, out bool DirectDebitsByCompanyGroup, out string BankRelationForDirectDebits, out bool DebitPurchaseCreditInvoices, out bool SelectNonApprovedInvoicesForDirectDebits, out bool SettleDirectDebitsWithPurchaseInvoices, out bool SelectOnlyFinalizedInvoicesForDirectDebits, out bool TransactionDateInCaseOfTelebanking, out float PercentageOfInvoiceLowerThanExpected, out float PercentageOfInvoiceHigherThanExpected, out double InvoiceAmountLowerThanExpected, out double InvoiceAmountHigherThanExpected, out bool AdjustTaxForDeductions, out bool LedgerAccountForDeductionsBy, out bool LpsDiscountForPartialPayments, out long LastPaymentBatch, out long LastDirectDebitBatch, out string PaymentReceiptMethodForChecks, out string HomeCurrencyForCashForecast, out bool UseEuroInsteadOfEMUCurrencies, out bool InvokePaymentProcessAfterSelection, out string DefaultDeviceForPayments, out string PaymentProcessDefaultID, out bool AllowDebitNoteForUnderpayment, out bool DefaultActionForUnderpayment, out bool AllowNoActionForOverpayment, out bool DefaultActionForOverpayment, out string DefaultDeviceForReceipts, out bool ReasonForForeignPayment, out string FactoringCommissionAccount, out string ContingentLiabilityAccountForFactoring, out bool TradeNotesParameter, out double MinimumTradeNoteAmount, out string CurrencyForTradeNotesGeneration, out bool CommissionOnPartialPayments, out string TnpNumberGroup, out string TnrNumberGroup, out bool AllowAdvancePaymentCategory, out double MinimumAmountForDAS2Reporting, out bool AccountingOfficeForTradeNotes, out bool ReceiptsAgainstShipments, out string InterimAccountForWithholdingTax, out bool BlockDiscountExceedingTolerance, out bool PaymentBatchApproval, out bool DirectDebitBatchApproval, out string ReceiptAcknowledgementNumberGroup, out string ReceiptAcknowledgementSeries, out string ReceiptAcknowledgementNumberGroupVatOnCashBasis, out string ReceiptAcknowledgementSeriesVatOnCashBasis, out string DeductedBankChargeAccount, out string InterimDeductedBankChargeTaxAccount, out string InterimDeductedBankChargeAccount, out string DirectDebitMandateNumberGroup, out string MandateSeries, out bool MultiCompanySelectionOfInvoicesForDirectDebits, out bool WithholdingTaxOnAdvancePayments, out bool ReverseDocumentDuringAssignment, out bool Z4ReportingApplicable, out double MinimumAmountForZ4Reporting, out string NumberGroupForElectronicBankStatements, out string SeriesForElectronicBankStatements, out string DefaultRemittanceAdviceReason, out bool AllowOverpayment, out bool AllowUnderpayment, out bool AllowNoInvoiceFound, out string DefaultActionNoInvoiceFound, out string EbsNumberGroup, out string EbsSeries, out string RemittanceAdviceNumberGroupSeries, out Dictionary<string, string> CustomFields)
    {
        // Each out parameter hides the property of the same name, so the right-hand side needs
        // this. Without it, the line would read the out parameter before it is assigned, which
        // does not compile.
        Id = this.Id;
        EffectiveDate = this.EffectiveDate;
        Description = this.Description;
        PaymentsByCompanyGroup = this.PaymentsByCompanyGroup;
        SelectOnlyFinalizedInvoicesForPayment = this.SelectOnlyFinalizedInvoicesForPayment;
        SelectNonApprovedInvoicesForPayment = this.SelectNonApprovedInvoicesForPayment;
        SettlePaymentsWithSalesInvoices = this.SettlePaymentsWithSalesInvoices;
        PayCreditSalesInvoices = this.PayCreditSalesInvoices;
        BankRelationForPayments = this.BankRelationForPayments;
        CalculateTaxOnAdvancePaymentsReceipts = this.CalculateTaxOnAdvancePaymentsReceipts;
        MinimumAmountForTaxCalculation = this.MinimumAmountForTaxCalculation;
        DirectDebitsByCompanyGroup = this.DirectDebitsByCompanyGroup;
        BankRelationForDirectDebits = this.BankRelationForDirectDebits;
        DebitPurchaseCreditInvoices = this.DebitPurchaseCreditInvoices;
        SelectNonApprovedInvoicesForDirectDebits = this.SelectNonApprovedInvoicesForDirectDebits;
        SettleDirectDebitsWithPurchaseInvoices = this.SettleDirectDebitsWithPurchaseInvoices;
        SelectOnlyFinalizedInvoicesForDirectDebits = this.SelectOnlyFinalizedInvoicesForDirectDebits;
        TransactionDateInCaseOfTelebanking = this.TransactionDateInCaseOfTelebanking;
        PercentageOfInvoiceLowerThanExpected = this.PercentageOfInvoiceLowerThanExpected;
        PercentageOfInvoiceHigherThanExpected = this.PercentageOfInvoiceHigherThanExpected;
        InvoiceAmountLowerThanExpected = this.InvoiceAmountLowerThanExpected;
        InvoiceAmountHigherThanExpected = this.InvoiceAmountHigherThanExpected;
        AdjustTaxForDeductions = this.AdjustTaxForDeductions;
        LedgerAccountForDeductionsBy = this.LedgerAccountForDeductionsBy;
        LpsDiscountForPartialPayments = this.LpsDiscountForPartialPayments;
        LastPaymentBatch = this.LastPaymentBatch;
        LastDirectDebitBatch = this.LastDirectDebitBatch;
        PaymentReceiptMethodForChecks = this.PaymentReceiptMethodForChecks;
        HomeCurrencyForCashForecast = this.HomeCurrencyForCashForecast;
        UseEuroInsteadOfEMUCurrencies = this.UseEuroInsteadOfEMUCurrencies;
        InvokePaymentProcessAfterSelection = this.InvokePaymentProcessAfterSelection;
        DefaultDeviceForPayments = this.DefaultDeviceForPayments;
        PaymentProcessDefaultID = this.PaymentProcessDefaultID;
        AllowDebitNoteForUnderpayment = this.AllowDebitNoteForUnderpayment;
        DefaultActionForUnderpayment = this.DefaultActionForUnderpayment;
        AllowNoActionForOverpayment = this.AllowNoActionForOverpayment;
        DefaultActionForOverpayment = this.DefaultActionForOverpayment;
        DefaultDeviceForReceipts = this.DefaultDeviceForReceipts;
        ReasonForForeignPayment = this.ReasonForForeignPayment;
        FactoringCommissionAccount = this.FactoringCommissionAccount;
        ContingentLiabilityAccountForFactoring = this.ContingentLiabilityAccountForFactoring;
        TradeNotesParameter = this.TradeNotesParameter;
        MinimumTradeNoteAmount = this.MinimumTradeNoteAmount;
        CurrencyForTradeNotesGeneration = this.CurrencyForTradeNotesGeneration;
        CommissionOnPartialPayments = this.CommissionOnPartialPayments;
        TnpNumberGroup = this.TnpNumberGroup;
        TnrNumberGroup = this.TnrNumberGroup;
        AllowAdvancePaymentCategory = this.AllowAdvancePaymentCategory;
        MinimumAmountForDAS2Reporting = this.MinimumAmountForDAS2Reporting;
        AccountingOfficeForTradeNotes = this.AccountingOfficeForTradeNotes;
        ReceiptsAgainstShipments = this.ReceiptsAgainstShipments;
        InterimAccountForWithholdingTax = this.InterimAccountForWithholdingTax;
        BlockDiscountExceedingTolerance = this.BlockDiscountExceedingTolerance;
        PaymentBatchApproval = this.PaymentBatchApproval;
        DirectDebitBatchApproval = this.DirectDebitBatchApproval;
        ReceiptAcknowledgementNumberGroup = this.ReceiptAcknowledgementNumberGroup;
        ReceiptAcknowledgementSeries = this.ReceiptAcknowledgementSeries;
        ReceiptAcknowledgementNumberGroupVatOnCashBasis = this.ReceiptAcknowledgementNumberGroupVatOnCashBasis;
        ReceiptAcknowledgementSeriesVatOnCashBasis = this.ReceiptAcknowledgementSeriesVatOnCashBasis;
        DeductedBankChargeAccount = this.DeductedBankChargeAccount;
        InterimDeductedBankChargeTaxAccount = this.InterimDeductedBankChargeTaxAccount;
        InterimDeductedBankChargeAccount = this.InterimDeductedBankChargeAccount;
        DirectDebitMandateNumberGroup = this.DirectDebitMandateNumberGroup;
        MandateSeries = this.MandateSeries;
        MultiCompanySelectionOfInvoicesForDirectDebits = this.MultiCompanySelectionOfInvoicesForDirectDebits;
        WithholdingTaxOnAdvancePayments = this.WithholdingTaxOnAdvancePayments;
        ReverseDocumentDuringAssignment = this.ReverseDocumentDuringAssignment;
        Z4ReportingApplicable = this.Z4ReportingApplicable;
        MinimumAmountForZ4Reporting = this.MinimumAmountForZ4Reporting;
        NumberGroupForElectronicBankStatements = this.NumberGroupForElectronicBankStatements;
        SeriesForElectronicBankStatements = this.SeriesForElectronicBankStatements;
        DefaultRemittanceAdviceReason = this.DefaultRemittanceAdviceReason;
        AllowOverpayment = this.AllowOverpayment;
        AllowUnderpayment = this.AllowUnderpayment;
        AllowNoInvoiceFound = this.AllowNoInvoiceFound;
        DefaultActionNoInvoiceFound = this.DefaultActionNoInvoiceFound;
        EbsNumberGroup = this.EbsNumberGroup;
        EbsSeries = this.EbsSeries;
        RemittanceAdviceNumberGroupSeries = this.RemittanceAdviceNumberGroupSeries;
        // The dictionary is handed out by reference, so a caller that deconstructs the event and
        // edits CustomFields also changes the event's own custom fields, and those of every
        // with-copy sharing that instance.
        CustomFields = this.CustomFields;
    }
}

/*
 * Declares an immutable positional record that carries a full set of parameter values, from Id and
 * EffectiveDate through to CustomFields, as an integration event derived from IntegrationEvent. It
 * holds no logic of its own, and its constructor does no validation, so null strings or a null
 * CustomFields dictionary pass through as given. Record equality compares CustomFields by
 * reference, because Dictionary does not override Equals, so two events with equal dictionary
 * contents are still unequal. The percentage thresholds are typed long, while the matching amount
 * thresholds are double.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ACPParameters;

/// <summary>
/// nameof returns only the last identifier and is resolved at compile time, so this constant
/// interpolation gives "MasterTenant.ACPParametersCreatedIntegrationEvent". The name changes with
/// any rename of the record or of the MasterTenant namespace segment.
/// </summary>
[EventName($"{nameof(MasterTenant)}.{nameof(ACPParametersCreatedIntegrationEvent)}")]
public record ACPParametersCreatedIntegrationEvent(
    string Id, 
    DateTime EffectiveDate, 
    string Description, 
    string HoldReasonForRegisteredInvoices, 
    string DefaultAgingAnalysis, 
    string TransactionTypeForCurrencyDifferences,
    string TransactionTypeForPaymentDifferences, 
    bool WriteOffCurrencyProfits, 
    bool WriteOffCurrDiffForInvoicesWithAnticipatedPayments,
    long LastUsedTemporaryInvoiceNumber, 
    bool Subcontrating, 
    bool InvoiceAmountDefaultedFromOrder, 
    string TransactionType, 
    string BatchReference,
    long PercentageInvoiceAmountLowerThanMatchedAmount, 
    long PercentageInvoiceAmountHigherThanMatchedAmount, 
    double InvoiceAmountLowerThanMatchedAmount,
    double InvoiceAmountHigherThanMatchedAmount, 
    int BlankLinesAtTopOfFirstPage, 
    int BlankLinesAtTopOfFollowingPages, 
    int BlankLinesAtBottomOfPage,
    string TransactionTypeSeriesForPurchaseInvoice, 
    int TransactionSeriesForPurchaseInvoice, 
    string NumberGroupSeriesForPurchaseRequisition, 
    string NumberSeriesForPurchaseRequisition, 
    string TaxCode,
    string LineType, 
    string TransactionTypeSeriesForAdjustments, 
    int TransactionSeriesForAdjustments, 
    bool DuplicateInvoiceNumberAllowed, 
    bool InvoiceNumberMandatory,
    bool ApplyChecksAcrossCompanies, 
    string ProcurementCardReceipt, 
    string ProcurementCardPriceVariance, 
    bool AutomaticMatchProcedure, 
    bool PurchaseInvoiceMatching,
    bool BusinessPartnerRelationMandatory, 
    bool ApproveCostInvoiceForPayment, 
    bool ApproveOrderRelatedInvoiceForPayment, 
    bool ApproveSelfBilledInvoiceForPayment,
    bool ApproveInternalInvoiceForPayment, 
    string AvailabilityType, 
    int DefaultApprovalPeriodInDays, 
    bool StoreBusinessPartnerPaymentOrderInformation, 
    bool CheckInvoiceNumberAgainstAllBusinessPartners,
    bool CheckInvoiceNumberWithinYearOfInvoice, 
    bool CheckForDuplicateAmountsInvoiceDates, 
    bool CheckForDuplicateAmountsOrderNumbers, 
    bool PurchaseInvoiceAdjustmentsAllowed, 
    string TransactionTypeForAdjustments,
    string BatchReferenceForAdjustments, 
    bool ProcurementCards, 
    bool TaxConsistencyCheck, 
    string ActionOnNetAmountInconsistencyProcess,
    string ActionOnNetAmountInconsistencyManual, 
    string BadDebtReliefAccount, 
    string BadDebtRecoveryAccount, 
    string TransactionTypeForBadDebtRelief,
    int SeriesForBadDebtReliefDocuments, 
    string TransactionTypeApprovalOfPurchaseInvoice, 
    int SeriesApprovalOfPurchaseInvoice, 
    Dictionary<string, string> CustomFields) : IntegrationEvent;

/*
 * Carries one set of ACPParameters values, identified by Id and dated by EffectiveDate, as an
 * event derived from IntegrationEvent. It is a positional record with no logic of its own: each
 * value is set once through the primary constructor, and the EventName attribute ties a fixed
 * string name to the type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ACPParameters;

/// <summary>
/// Because the name is a literal, renaming or moving the record leaves it unchanged, while editing
/// the literal changes it. Record equality compares every member, but CustomFields is a Dictionary
/// compared by reference, so two events holding equal entries in separate dictionaries are not
/// equal. Adding, removing or reordering parameters changes the constructor and Deconstruct
/// signatures, which breaks callers that build or deconstruct the event by position.
/// </summary>
[EventName("MasterTenant.ACPParametersUpdatedIntegrationEvent")]
public record ACPParametersUpdatedIntegrationEvent(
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
    Dictionary<string, string> CustomFields
) : IntegrationEvent;

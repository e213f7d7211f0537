/*
 * Defines a message announcing that an ACP parameters entry was deleted, carrying a full snapshot
 * of that entry's values rather than only its Id, plus a free-form CustomFields dictionary. It is
 * a positional record deriving from IntegrationEvent, so every member is an init-only property set
 * in one constructor call, in declaration order. The System and Collections.Generic imports supply
 * DateTime and Dictionary for the members.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ACPParameters
{
    /// <summary>
    /// The attribute attaches the fixed string "MasterTenant.ACPParametersDeletedIntegrationEvent"
    /// to the type, and renaming the record leaves that string unchanged. Because the constructor
    /// is positional, inserting, removing or reordering a parameter changes its signature and
    /// breaks every caller that builds the event by position. Record equality compares all members,
    /// but CustomFields is a Dictionary, so two events whose dictionaries hold identical entries
    /// are still unequal unless they share the same instance. The percentage thresholds are long
    /// while the matched-amount thresholds are double.
    /// </summary>
    [EventName("MasterTenant.ACPParametersDeletedIntegrationEvent")]
    public record ACPParametersDeletedIntegrationEvent(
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
        Dictionary<string, string> CustomFields) 
        : IntegrationEvent;
}

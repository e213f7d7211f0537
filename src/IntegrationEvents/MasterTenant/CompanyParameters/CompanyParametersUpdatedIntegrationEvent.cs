/*
 * Carries a company's full parameter set as one integration event: fiscal-year and ledger
 * settings, currency-difference and rounding accounts, matching tolerances, journal and reversal
 * series, and a dictionary of custom fields. It is a positional record deriving from
 * IntegrationEvent, so every value is supplied through the constructor in declared order and
 * exposed as an init-only property. The CustomFields dictionary itself stays mutable after
 * construction.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.CompanyParameters;

/// <summary>
/// The EventName string is fixed text, so renaming the record leaves it unchanged. Callers pass
/// arguments by position, so inserting a parameter mid-list shifts every later argument of the same
/// type without a compile error.
/// </summary>
[EventName("MasterTenant.CompanyParametersUpdatedIntegrationEvent")]
public record CompanyParametersUpdatedIntegrationEvent(
    string Id,
    DateTime EffectiveDate,
    string Decription,
    int CurrentFiscalYear,
    int GroupCompany,
    string ActualBudget,
    string AccountingDepartement,
    bool DefaultAccess,
    bool JournalPrint,
    bool StatusReport,
    bool PrintLedgerTotals,
    bool LedgerAccountCurrency,
    string CurrencyDiffernceProfits,
    string DimensionDes,
    string CurrencyDiffernceLossAcc,
    string CurrencyDiff,
    string InterAcFiscPeriodOrig,
    string InterAcFiscPeriodNew,
    string InterAcRepPeriodOrig,
    string InterAcRepPeriodNew,
    string RetainedEarningAcc,
    string DimensionDesc,
    string CurrencyTranAcc,
    string CurrencyTranAccCom,
    string RoundingDiffAcc,
    string BalancingProfitLoss,
    string DestinationGain,
    bool BankReferenceCheck,
    string GainLossType,
    string InterFiscPeriodOrig,
    string InterFiscPeriodNew,
    string InterReportPeriodOrig,
    string InterReportPeriodNew,
    string RoundingDiffAccCom,
    string BalancingAccount,
    string RetainedEarningsCom,
    string StatutoryMatchAcc,
    string ComMatchAcc,
    int MatchingTolerancePer,
    int AbsoluteToleranceAmount,
    string MatchingTransType,
    bool PreventIncomMatch,
    bool AllowMatchingBased,
    bool AllowMatchingDiff,
    bool PreventIncomMatchDiff,
    bool AllowMatchingBasedDiffCurr,
    string MatchingCurr,
    bool DimensionAccRetain,
    string TranTypeAuto,
    bool FactorInvoice,
    bool GainLossAcc,
    string StatExchangeAcc,
    string CompExchangeAcc,
    bool JournalBook,
    bool VatBook,
    bool SperateAccPaid,
    bool SchedulMandatory,
    bool PaymentMandatroy,
    string TransactionTypeJournal,
    int SeriesJournal,
    bool UseSuspenseAcc,
    string SuspenseAcc,
    bool AccountMatching,
    bool FinalizeAdmin,
    bool RecurringJournal,
    string ReversalType,
    int ReversalSeries,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;

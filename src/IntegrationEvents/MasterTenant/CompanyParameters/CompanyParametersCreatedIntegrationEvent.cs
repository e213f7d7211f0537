using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.CompanyParameters;

/// <summary>
/// Represents an integration event raised when a new company parameters record is created in the master tenant.
/// </summary>
/// <param name="Id">The record identifier.</param>
/// <param name="EffectiveDate">The effective date of the parameters.</param>
/// <param name="Decription">The parameters description.</param>
/// <param name="CurrentFiscalYear">The current fiscal year.</param>
/// <param name="GroupCompany">The group company identifier.</param>
/// <param name="ActualBudget">The actual budget.</param>
/// <param name="AccountingDepartement">The accounting department.</param>
/// <param name="DefaultAccess">A value indicating whether default access is enabled.</param>
/// <param name="JournalPrint">A value indicating whether journal print is enabled.</param>
/// <param name="StatusReport">A value indicating whether status report is enabled.</param>
/// <param name="PrintLedgerTotals">A value indicating whether ledger totals are printed.</param>
/// <param name="LedgerAccountCurrency">A value indicating whether ledger account currency is enabled.</param>
/// <param name="CurrencyDiffernceProfits">The currency differences profits account.</param>
/// <param name="DimensionDes">The dimension description.</param>
/// <param name="CurrencyDiffernceLossAcc">The currency differences loss account.</param>
/// <param name="CurrencyDiff">The currency difference.</param>
/// <param name="InterAcFiscPeriodOrig">The intercompany account fiscal period (original).</param>
/// <param name="InterAcFiscPeriodNew">The intercompany account fiscal period (new).</param>
/// <param name="InterAcRepPeriodOrig">The intercompany account reporting period (original).</param>
/// <param name="InterAcRepPeriodNew">The intercompany account reporting period (new).</param>
/// <param name="RetainedEarningAcc">The retained earning account.</param>
/// <param name="DimensionDesc">The dimension description.</param>
/// <param name="CurrencyTranAcc">The currency differences transaction account.</param>
/// <param name="CurrencyTranAccCom">The currency differences transaction account for compensation.</param>
/// <param name="RoundingDiffAcc">The rounding differences account.</param>
/// <param name="BalancingProfitLoss">The balancing profits account.</param>
/// <param name="DestinationGain">The destination of the balancing loss.</param>
/// <param name="BankReferenceCheck">A value indicating whether bank reference verification is enabled.</param>
/// <param name="GainLossType">The gain/loss type.</param>
/// <param name="InterFiscPeriodOrig">The intercompany currency account fiscal period (original).</param>
/// <param name="InterFiscPeriodNew">The intercompany currency account fiscal period (new).</param>
/// <param name="InterReportPeriodOrig">The intercompany currency account reporting period (original).</param>
/// <param name="InterReportPeriodNew">The intercompany currency account reporting period (new).</param>
/// <param name="RoundingDiffAccCom">The rounding differences account for compensation.</param>
/// <param name="BalancingAccount">The balancing account.</param>
/// <param name="RetainedEarningsCom">The retained earnings account for compensation.</param>
/// <param name="StatutoryMatchAcc">The statutory matching account.</param>
/// <param name="ComMatchAcc">The compensation matching account.</param>
/// <param name="MatchingTolerancePer">The matching tolerance percentage.</param>
/// <param name="AbsoluteToleranceAmount">The absolute tolerance amount.</param>
/// <param name="MatchingTransType">The matching transaction type.</param>
/// <param name="PreventIncomMatch">Whether amount-based incomplete matching is prevented.</param>
/// <param name="AllowMatchingBased">Whether amount-based matching is allowed.</param>
/// <param name="AllowMatchingDiff">Whether diff matching is allowed.</param>
/// <param name="PreventIncomMatchDiff">Whether diff-based incomplete matching is prevented.</param>
/// <param name="AllowMatchingBasedDiffCurr">Whether diff-currency matching is allowed.</param>
/// <param name="MatchingCurr">The matching currency.</param>
/// <param name="DimensionAccRetain">The destination of retained earnings account.</param>
/// <param name="TranTypeAuto">The auto transaction type.</param>
/// <param name="FactorInvoice">Whether factor invoice is enabled.</param>
/// <param name="GainLossAcc">Whether gain/loss sub-ledger account is enabled.</param>
/// <param name="StatExchangeAcc">The statutory exchange sub-ledger account.</param>
/// <param name="CompExchangeAcc">The compensation exchange sub-ledger account.</param>
/// <param name="JournalBook">Whether journal book is enabled.</param>
/// <param name="VatBook">Whether VAT book is enabled.</param>
/// <param name="SperateAccPaid">Whether separate accounts by paid-in/paid-out is enabled.</param>
/// <param name="SchedulMandatory">Whether scheduling is mandatory.</param>
/// <param name="PaymentMandatroy">Whether associated payment account is mandatory.</param>
/// <param name="TransactionTypeJournal">The transaction type for journal.</param>
/// <param name="SeriesJournal">The series for journal.</param>
/// <param name="UseSuspenseAcc">Whether to use suspense account.</param>
/// <param name="SuspenseAcc">The suspense account.</param>
/// <param name="AccountMatching">Whether account matching is enabled.</param>
/// <param name="FinalizeAdmin">Whether admin finalization is enabled.</param>
/// <param name="RecurringJournal">Whether recurring journal is enabled.</param>
/// <param name="ReversalType">The reversal type.</param>
/// <param name="ReversalSeries">The reversal series.</param>
/// <param name="CustomFields">The custom fields (label -> value).</param>
[EventName("MasterTenant.CompanyParametersCreatedIntegrationEvent")]
public record CompanyParametersCreatedIntegrationEvent(
    string Id,
    DateTime EffectiveDate,
    string Decription,
    int CurrentFiscalYear,
    int GroupCompany,
    string ActualBudget,
    string? AccountingDepartement,
    bool DefaultAccess,
    bool JournalPrint,
    bool StatusReport,
    bool PrintLedgerTotals,
    bool LedgerAccountCurrency,
    string? CurrencyDiffernceProfits,
    string? DimensionDes,
    string? CurrencyDiffernceLossAcc,
    string CurrencyDiff,
    string? InterAcFiscPeriodOrig,
    string? InterAcFiscPeriodNew,
    string? InterAcRepPeriodOrig,
    string? InterAcRepPeriodNew,
    string? RetainedEarningAcc,
    string? DimensionDesc,
    string? CurrencyTranAcc,
    string? CurrencyTranAccCom,
    string? RoundingDiffAcc,
    string? BalancingProfitLoss,
    string? DestinationGain,
    bool BankReferenceCheck,
    string GainLossType,
    string? InterFiscPeriodOrig,
    string? InterFiscPeriodNew,
    string? InterReportPeriodOrig,
    string? InterReportPeriodNew,
    string? RoundingDiffAccCom,
    string? BalancingAccount,
    string? RetainedEarningsCom,
    string? StatutoryMatchAcc,
    string? ComMatchAcc,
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
    string? StatExchangeAcc,
    string? CompExchangeAcc,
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
    string? ReversalType,
    int ReversalSeries,
    Dictionary<string, string> CustomFields) : IntegrationEvent;

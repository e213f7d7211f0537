/*
 * Declares an event-bus message record carrying one ACR parameters entry's settings as positional
 * properties, plus a string-to-string dictionary of custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ACRParameters;

/// <summary>
/// The positional constructor takes all 27 values in this order, and many are adjacent strings or
/// bools, so reordering parameters would silently swap values at call sites.
/// </summary>
[EventName("MasterTenant.ACRParametersCreatedIntegrationEvent")]
public record ACRParametersCreatedIntegrationEvent(string Id, DateTime EffectiveDate, string Description, bool CurrencyProfit, bool CurrencyProfitInvoice, string AginAnalysis, string TransactionCurrency, string TransactionPayment, bool LetterAll, bool LetterNum, bool RestrictHigh, bool LetterNum2, bool GroupAll, bool NagativeAmounts, bool NonDue, string BlankFirst, string BlankFollow, string BlankBottom, string ReminderMargin, string LevelTax, string Type, string TransactionTypeAssign, string BadDebtRelief, string BadDebtREcvery, string TransactionTypeDebt, string Series, Dictionary<string, string> CustomFields) : IntegrationEvent;

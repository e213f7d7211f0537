/*
 * Declares a positional record, derived from IntegrationEvent and tagged with a fixed event-name
 * string, that carries a set of parameters, their effective date and free-form custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ACRParameters;

/// <summary>
/// Record equality compares CustomFields by reference, so two events whose dictionaries hold the
/// same entries in different instances are unequal; the other members compare by value.
/// </summary>
[EventName("MasterTenant.ACRParametersUpdatedIntegrationEvent")]
public record ACRParametersUpdatedIntegrationEvent(
    string? Id,
    DateTime EffectiveDate,
    string? Description,
    bool CurrencyProfit,
    bool CurrencyProfitInvoice,
    string? AginAnalysis,
    string? TransactionCurrency,
    string? TransactionPayment,
    bool LetterAll,
    bool LetterNum,
    bool RestrictHigh,
    bool LetterNum2,
    bool GroupAll,
    bool NagativeAmounts,
    bool NonDue,
    string? BlankFirst,
    string? BlankFollow,
    string? BlankBottom,
    string? ReminderMargin,
    string? LevelTax,
    string? Type,
    string? TransactionTypeAssign,
    string? BadDebtRelief,
    string? BadDebtREcvery,
    string? TransactionTypeDebt,
    string? Series,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;

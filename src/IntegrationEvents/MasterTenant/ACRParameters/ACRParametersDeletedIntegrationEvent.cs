/*
 * Describes an ACR parameters deletion as an event record that carries the full set of the entry's
 * values and derives from the event bus IntegrationEvent type.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ACRParameters;

/// <summary>
/// Each positional parameter becomes an init-only property, so the event cannot change after
/// construction; CustomFields is nullable and may be absent.
/// </summary>
[EventName("MasterTenant.ACRParametersDeletedIntegrationEvent")]
public record ACRParametersDeletedIntegrationEvent(
string Id, DateTime EffectiveDate, string Description, bool CurrencyProfit, bool CurrencyProfitInvoice, string AginAnalysis, string TransactionCurrency, string TransactionPayment, bool LetterAll, bool LetterNum, bool RestrictHigh, bool LetterNum2, bool GroupAll, bool NagativeAmounts, bool NonDue, string BlankFirst, string BlankFollow, string BlankBottom, string ReminderMargin, string LevelTax, string Type, string TransactionTypeAssign, string BadDebtRelief, string BadDebtREcvery, string TransactionTypeDebt, string Series, Dictionary<string, string>? CustomFields)
    : IntegrationEvent;

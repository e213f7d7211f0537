/*
 * Defines an immutable positional record, derived from IntegrationEvent, that carries a snapshot
 * of sales-parameter settings: identifiers, dates, module flags, unit and code-system strings, a
 * phantom-level limit and a string-to-string map of custom fields.
 */
#pragma warning disable
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.SalesParameters;

/// <summary>
/// The event name is a fixed string, so renaming this record or moving its namespace leaves the
/// name unchanged.
/// </summary>
[EventName("MasterTenant.SalesParametersDeletedIntegrationEvent")]
public record SalesParametersDeletedIntegrationEvent(
    string Id,
    DateTime EffectiveDate,
    string Description,
    bool QuotationsModuleImplemented,
    bool ContractModuleImplemented,
    bool ScheduleModuleImplemented,
    string SalesOrderUnitOfMeasure,
    string DefaultAlternativeItemCodeSystem,
    bool LogFinancialEconomicTransactions,
    int MaximumNumberOfPhantomLevelsToBeSkipped,
    string ListGroupSales,
    bool ConfigurationDatePCS,
    bool ConfigurationDateUEF,
    bool PrintTaxOnExternalSalesDocuments,
    bool EngineeringRevisionsActiveInSales,
    bool EngineeringRevisionsOnSalesDocuments,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;

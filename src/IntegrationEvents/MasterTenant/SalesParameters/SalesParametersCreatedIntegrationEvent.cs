/*
 * Defines an immutable record, derived from IntegrationEvent, that carries the values of a newly
 * created set of sales parameters, including feature flags, unit and code settings, a
 * phantom-level limit and free-form custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.SalesParameters;

/// <summary>
/// Record equality compares each positional value, but CustomFields is a Dictionary, which compares
/// by reference, so two events with identical custom entries in separate dictionaries are not
/// equal.
/// </summary>
[EventName("MasterTenant.SalesParametersCreatedIntegrationEvent")]
public record SalesParametersCreatedIntegrationEvent(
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
    Dictionary<string, string> CustomFields) : IntegrationEvent;

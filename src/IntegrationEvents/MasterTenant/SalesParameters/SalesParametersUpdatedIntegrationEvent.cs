/*
 * Defines a positional record that carries a sales parameter set as an event-bus integration
 * event: module flags, default codes, document printing options, a phantom-level count and a
 * string-to-string dictionary of custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.SalesParameters;

/// <summary>
/// The attribute gives this record a fixed name string, which joins the MasterTenant prefix to the
/// record's own type name.
/// </summary>
[EventName("MasterTenant.SalesParametersUpdatedIntegrationEvent")]
public record SalesParametersUpdatedIntegrationEvent(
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

/*
 * Defines an immutable positional record that carries the settings of a newly created set of
 * service order parameters as an integration event: quotation and order number groups, history
 * flags, engineer defaults, delivery and credit checks, order handling switches, and a free-form
 * dictionary of custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ServiceOrderParameters;

/// <summary>
/// The event name is "MasterTenant.ServiceOrderParametersCreatedIntegrationEvent"; because nameof
/// tracks the type name, renaming the record also changes this string.
/// </summary>
[EventName("MasterTenant." + nameof(ServiceOrderParametersCreatedIntegrationEvent))]
public record ServiceOrderParametersCreatedIntegrationEvent(string Id,
    DateTime IntroductionDate,
    string NumberGroupServiceOrderQuotations,
    bool QuotationHistory,
    long EffectivityPeriodOfQuotations,
    int NumberOfExtraQuotationCopies,
    string NumberGroupServiceOrders,
    bool ServiceOrderHistory,
    bool DefaultPreferredEngineerDuringPlanning,
    bool AssignmentsAreMandatory,
    bool DefaultPreferredEngineerDuringOrderCreation,
    bool PreferredEngineerOfHeaderIsDefaultForActivity,
    bool CreateBackordersForWarehousingTransferOrders,
    bool ForDeliveryTypeFromWarehouse,
    bool ForDeliveryTypeByPurchaseOrder,
    string UnitOfMeasure,
    bool BlockIfCreditLimitIsExceeded,
    bool SignalIfCreditLimitIsExceeded,
    bool BlockIfCreditReviewIsOverdue,
    bool BlockIfInvoiceIsOverdue,
    bool SignalIfInvoiceIsOverdue,
    string ServiceTypeForRepairWarranty,
    bool ForDeliveryTypeSupplierDirectDelivery,
    bool ShipMaterialsTo,
    bool CheckMaterialAvailability,
    bool ActivityLineMandatory,
    bool TotalInvoice,
    bool CompletionOfServiceOrder,
    bool CostingOfServiceOrder,
    bool CancelingOfServiceOrder,
    Dictionary<string, string> CustomFields) : IntegrationEvent;

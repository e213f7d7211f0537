/*
 * Carries the full set of service order parameter values for a deleted master tenant record, for
 * publishing on the event bus as an integration event. As a positional record deriving from
 * IntegrationEvent, it takes every value through its constructor, exposes each as an init-only
 * property, and compares by value.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ServiceOrderParameters;

/// <summary>
/// The name string here is fixed text, so renaming or moving the record type leaves this event name
/// unchanged.
/// </summary>
[EventName("MasterTenant.ServiceOrderParametersDeletedIntegrationEvent")]
public record ServiceOrderParametersDeletedIntegrationEvent(
    string Id,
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
    Dictionary<string, string> CustomFields
    ) : IntegrationEvent;

/*
 * Defines an immutable integration event that carries one full set of service-order parameter
 * values as a positional record deriving from IntegrationEvent. The values cover quotation and
 * order numbering, history flags, preferred-engineer defaults, backorder and delivery options,
 * credit and invoice blocking or signalling, and order-completion choices. A free-form string
 * dictionary of custom fields is carried alongside them. An attribute attaches a fixed event name
 * to the type.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ServiceOrderParameters;

/// <summary>
/// The event name is the literal string in this attribute, not something derived from the type, so
/// renaming or moving the record leaves the name unchanged. Editing the string changes that name.
/// The parameters are positional, so their order is the constructor and Deconstruct order, and
/// inserting one breaks callers that pass arguments by position. Record equality compares
/// CustomFields by reference, so two events holding equal but separate dictionaries are not equal.
/// </summary>
[EventName("MasterTenant.ServiceOrderParametersUpdatedIntegrationEvent")]
public record ServiceOrderParametersUpdatedIntegrationEvent(string Id,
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

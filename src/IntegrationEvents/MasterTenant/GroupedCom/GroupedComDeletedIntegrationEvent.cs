/*
 * Defines an immutable positional record that carries a grouped-com entry's fields, twelve Dim
 * flags and a custom-field dictionary; it derives from IntegrationEvent and is labelled with a
 * string through the EventName attribute.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.GroupedCom;

/// <summary>
/// Generated record equality compares CustomFields by reference, so two events whose dictionaries
/// hold the same entries are unequal unless they share one instance.
/// </summary>
[EventName("MasterTenant.GroupedComDeletedIntegrationEvent")]
public record GroupedComDeletedIntegrationEvent(
    string Id,
    DateTime EffectiveDate,
    string Description,
    string Name,
    string ShortDes,
    bool Dim1,
    bool Dim2,
    bool Dim3,
    bool Dim4,
    bool Dim5,
    bool Dim6,
    bool Dim7,
    bool Dim8,
    bool Dim9,
    bool Dim10,
    bool Dim11,
    bool Dim12,
    bool ReportPeriods,
    string NoFiscal,
    string NoReport,
    string NoTax,
    string DataX,
    string BaseCom,
    string PeriodSeparator,
    bool CashFlow,
    bool PaymentAgreement,
    bool MonthlyBill,
    bool SegmentRep,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;

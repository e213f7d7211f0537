/*
 * Defines an immutable integration-event record holding the fields of a created GroupedCom entry,
 * including twelve dimension flags and optional custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.GroupedCom;

/// <summary>
/// The positional parameter order is the record's constructor signature, so reordering parameters
/// silently misassigns arguments of the same type at positional call sites. Generated equality
/// compares CustomFields by dictionary reference, not by its contents.
/// </summary>
[EventName("MasterTenant.GroupedComCreatedIntegrationEvent")]
public record GroupedComCreatedIntegrationEvent(
    string? Id,
    DateTime EffectiveDate,
    string? Description,
    string? Name,
    string? ShortDes,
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
    string? NoFiscal,
    string? NoReport,
    string? NoTax,
    string? DataX,
    string? BaseCom,
    string? PeriodSeparator,
    bool CashFlow,
    bool PaymentAgreement,
    bool MonthlyBill,
    bool SegmentRep,
    Dictionary<string, string>? CustomFields
) : IntegrationEvent;

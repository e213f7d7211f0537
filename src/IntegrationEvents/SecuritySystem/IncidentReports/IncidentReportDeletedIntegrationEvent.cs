/*
 * Declares a positional record event, derived from IntegrationEvent, that carries an incident
 * report's Id, vehicle and driver text fields, attachment and document lists, accident date,
 * approval instance Id and submission flag.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.IncidentReports;

/// <summary>
/// The name resolves to "SecuritySystem.IncidentReportDeletedIntegrationEvent" because nameof
/// tracks the type, so renaming the record also changes this event name.
/// </summary>
[EventName("SecuritySystem." + nameof(IncidentReportDeletedIntegrationEvent))]
public record IncidentReportDeletedIntegrationEvent(
    Guid Id,
    string FPVehicleColor,
    string FPVehicleType,
    string FPPlateNo,
    string FPCompanySponsorId,
    string FPIqamaNumber,
    string FPDriverName,
    List<string> FPAttachements,
    string SPVehicleColor,
    string SPVehicleType,
    string SPPlateNo,
    string SPCompanySponsor,
    string SPIqamaNumber,
    string SPDriverName,
    List<string> SPAttachements,
    DateTime AccidentDate,
    string BriefDescription,
    string DamageFrpmAccident,
    string ActionToken,
    List<string> FPDriverLicense,
    List<string> SPDriverLicense,
    List<string> VehicleForm,
    List<string> DamagesAccompanying,
    List<string> Insurance,
    string ApprovalInstanceId,
    bool IsSubmitted
) : IntegrationEvent;

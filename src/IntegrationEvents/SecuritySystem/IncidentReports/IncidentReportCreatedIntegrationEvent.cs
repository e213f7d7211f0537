/*
 * Defines the event message for a newly created incident report. It carries two parallel sets of
 * vehicle, driver and attachment fields (FP and SP prefixes), accident details, an approval
 * instance link and a submitted flag.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.IncidentReports;

/// <summary>
/// Record equality compares the List members by reference, so events with equal list contents are
/// unequal unless they share the same list instances.
/// </summary>
[EventName("SecuritySystem.IncidentReportCreatedIntegrationEvent")]
public record IncidentReportCreatedIntegrationEvent
(
    Guid Id,
    string FPVehicleColor,
    string FPVehicleType,
    string FPPlateNo,
    string FPCompanySponsorId,
    string? FPIqamaNumber,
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

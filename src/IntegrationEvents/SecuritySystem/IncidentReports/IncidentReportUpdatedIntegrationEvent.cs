/*
 * Declares an integration event record whose positional parameters carry incident report data: FP-
 * and SP-prefixed vehicle and driver fields, accident details, lists of attachment strings, an
 * approval instance id and a submission flag.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.IncidentReports;

/// <summary>
/// Record equality compares the List fields by reference, so two events with equal list contents
/// are still unequal.
/// </summary>
[EventName("SecuritySystem.IncidentReportUpdatedIntegrationEvent")]
public record IncidentReportUpdatedIntegrationEvent(Guid Id, string FPVehicleColor, string FPVehicleType, string FPPlateNo, string FPCompanySponsorId, string FPIqamaNumber, string FPDriverName, List<string> FPAttachements, string SPVehicleColor, string SPVehicleType, string SPPlateNo, string SPCompanySponsor, string SPIqamaNumber, string SPDriverName, List<string> SPAttachements, DateTime AccidentDate, string BriefDescription, string DamageFrpmAccident, string ActionToken, List<string> FPDriverLicense, List<string> SPDriverLicense, List<string> VehicleForm, List<string> DamagesAccompanying, List<string> Insurance, string ApprovalInstanceId, bool IsSubmitted) : IntegrationEvent;

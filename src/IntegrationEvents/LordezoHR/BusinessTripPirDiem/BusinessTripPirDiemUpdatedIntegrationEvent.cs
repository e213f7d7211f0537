/*
 * Mirrors the deleted event field for field, so one mapping can build either record; being
 * positional, argument order must match exactly.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.BusinessTripPirDiem;

/// <summary>
/// Being built with nameof, the name string follows any rename of this record.
/// </summary>
[EventName("LordezoHR." + nameof(BusinessTripPirDiemUpdatedIntegrationEvent))]
public record BusinessTripPirDiemUpdatedIntegrationEvent(
  Guid Id,
  string LocalTrip,
  string MiddleEast,
  string Africa,
  string EuropeAndAmerica,
  string Asia,
  DateTime EffectiveDate,
  Guid? EmployeeId,
  Guid? JobTitleId,
  Guid? GradeTo,
  Guid? GradeFrom,
  int Type,
  Dictionary<string, string> CustomFields) : IntegrationEvent;

/*
 * A positional record deriving from IntegrationEvent that carries a deleted entry's Id, five
 * region-named string values, effective date, optional employee, job title and grade references,
 * Type and CustomFields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.BusinessTripPirDiem;

/// <summary>
/// nameof yields the name string "LordezoHR.BusinessTripPirDiemDeletedIntegrationEvent", so
/// renaming the record changes it.
/// </summary>
[EventName("LordezoHR." + nameof(BusinessTripPirDiemDeletedIntegrationEvent))]
public record BusinessTripPirDiemDeletedIntegrationEvent(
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

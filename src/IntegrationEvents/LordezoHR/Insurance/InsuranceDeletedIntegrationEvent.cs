/*
 * Defines an immutable integration event announcing that an insurance entry was deleted, carrying
 * the same data as the creation event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Insurance;

/// <summary>
/// The full field set is kept even on deletion, so a consumer receives the record's last known
/// values.
/// </summary>
[EventName("LordezoHR.InsuranceDeletedIntegrationEvent")]
public record InsuranceDeletedIntegrationEvent(
    Guid Id,
    DateTime EffectiveDate,
    Guid InsuranceClassId,
    Guid? EmployeeId,
    Guid? JobTitleId,
    Guid? GradeTo,
    Guid? GradeFrom,
    int Type,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;

/*
 * Defines an immutable integration event announcing that an insurance entry was created, carrying
 * its effective date, class, optional links and custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Insurance;

/// <summary>
/// Employee, job title and both grade references are nullable, so any of them may be absent from
/// the event.
/// </summary>
[EventName("LordezoHR.InsuranceCreatedIntegrationEvent")]
public record InsuranceCreatedIntegrationEvent(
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

/*
 * Defines an immutable integration event announcing that an insurance entry was updated, carrying
 * its effective date, class, optional links and custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Insurance;

/// <summary>
/// The field list matches the created and deleted events exactly, so consumers can read all three
/// the same way.
/// </summary>
[EventName("LordezoHR.InsuranceUpdatedIntegrationEvent")]
public record InsuranceUpdatedIntegrationEvent(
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

/*
 * Carries a deleted housing advance's fields, including optional employee, job title and grade
 * links and free-form custom fields.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.HousingAdvance;

using EventBus.Attr;
using EventBus.Events;

/// <summary>
/// Record equality compares CustomFields by reference, so two events whose dictionaries hold the
/// same entries still compare unequal.
/// </summary>
[EventName("LordezoHR.HousingAdvanceDeletedIntegrationEvent")]
public record HousingAdvanceDeletedIntegrationEvent(
    Guid Id,
    string AmountRequested,
    DateTime EffectiveDate,
    Guid? EmployeeId,
    Guid? JobTitleId,
    Guid? GradeTo,
    Guid? GradeFrom,
    int Type,
    Dictionary<string, string> CustomFields) : IntegrationEvent;

/*
 * Carries a housing advance's fields after an update, in the same shape as the deletion event.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.HousingAdvance;

using EventBus.Attr;
using EventBus.Events;

/// <summary>
/// AmountRequested is text rather than a number, and the nullable Guid links may be absent.
/// </summary>
[EventName("LordezoHR.HousingAdvanceUpdatedIntegrationEvent")]
public record HousingAdvanceUpdatedIntegrationEvent(
    Guid Id,
    string AmountRequested,
    DateTime EffectiveDate,
    Guid? EmployeeId,
    Guid? JobTitleId,
    Guid? GradeTo,
    Guid? GradeFrom,
    int Type,
    Dictionary<string, string> CustomFields) : IntegrationEvent;

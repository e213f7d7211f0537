/*
 * Positional record for a new housing advance: amount as text, effective date, optional employee,
 * job title and grade ids.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.HousingAdvance;

/// <summary>
/// Record equality compares CustomFields by reference, not by its entries.
/// </summary>
[EventName("LordezoHR.HousingAdvanceCreatedIntegrationEvent")]
public record HousingAdvanceCreatedIntegrationEvent(
    Guid Id,
    string AmountRequested,
    DateTime EffectiveDate,
    Guid? EmployeeId,
    Guid? JobTitleId,
    Guid? GradeTo,
    Guid? GradeFrom,
    int Type,
    Dictionary<string, string> CustomFields) : IntegrationEvent;

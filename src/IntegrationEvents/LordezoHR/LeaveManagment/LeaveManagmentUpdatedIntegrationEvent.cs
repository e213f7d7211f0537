/*
 * Defines a positional record announcing a leave management update; the day count travels as a
 * string, the employee, job title and grade ids may be null, and extra values go in a
 * string-to-string dictionary.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.LeaveManagment;

[EventName("LordezoHR.LeaveManagmentUpdatedIntegrationEvent")]
public record LeaveManagmentUpdatedIntegrationEvent(
    Guid Id,
    string NoOfDays,
    string ConditionOperator,
    DateTime EffectiveDate,
    Guid LeaveTypeId,
    Guid? EmployeeId,
    Guid? JobTitleId,
    Guid? GradeTo,
    Guid? GradeFrom,
    int Type,
    Dictionary<string, string> CustomFields
    ) : IntegrationEvent;

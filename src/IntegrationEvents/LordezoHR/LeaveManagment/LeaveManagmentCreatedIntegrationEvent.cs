/*
 * Integration event record for a created leave management entry, with nullable employee, job title
 * and grade ids.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.LeaveManagment
{
    /// <summary>
    /// Record equality compares CustomFields by dictionary reference, so two events whose
    /// dictionaries hold the same entries are still unequal.
    /// </summary>
    [EventName("LordezoHR.LeaveManagmentCreatedIntegrationEvent")]
    public record LeaveManagmentCreatedIntegrationEvent(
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
	 Dictionary<string, string> CustomFields)
	: IntegrationEvent;
}

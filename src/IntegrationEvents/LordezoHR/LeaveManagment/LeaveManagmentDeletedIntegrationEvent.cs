/*
 * Integration event record for a deleted leave management entry, carrying the same full field list
 * as the created event rather than only its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.LeaveManagment

{
    /// <summary>
    /// EmployeeId, JobTitleId, GradeTo and GradeFrom are nullable, so each may be absent.
    /// </summary>
    [EventName("LordezoHR.LeaveManagmentDeletedIntegrationEvent")]
    public record LeaveManagmentDeletedIntegrationEvent(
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

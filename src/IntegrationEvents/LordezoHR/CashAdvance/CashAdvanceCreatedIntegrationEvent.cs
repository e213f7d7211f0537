/*
 * Positional record carrying a newly created cash advance as an integration event; it holds data
 * only and has no behaviour.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.CashAdvance;

/// <summary>
/// The attribute tags the record with a fixed event name string, and the amount and repayment terms
/// are carried as strings rather than numbers.
/// </summary>
[EventName("LordezoHR.CashAdvanceCreatedIntegrationEvent")]
public record CashAdvanceCreatedIntegrationEvent
(
    Guid Id,
    string AmountRequested,
    string RepaymentTerms,
    DateTime EffectiveDate, 
    Guid? EmployeeId, 
    Guid? JobTitleId, 
    Guid? GradeTo , 
    Guid? GradeFrom, 
    int Type ,
    Dictionary<string,string> CustomFields
)
    : IntegrationEvent;

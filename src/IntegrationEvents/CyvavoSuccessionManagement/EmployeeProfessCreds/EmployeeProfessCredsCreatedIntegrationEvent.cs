/*
 * Carries a newly created employee credential entry as a positional record derived from
 * IntegrationEvent.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.EmployeeProfessCreds
{
    /// <summary>
    /// Record equality compares all five values, including the expiry date.
    /// </summary>
    [EventName("CyvavoSuccessionManagement.EmployeeProfessCredsCreatedIntegrationEvent")]
    public record EmployeeProfessCredsCreatedIntegrationEvent(string Id, string EmployeeId, Guid JobTitleId, Guid ProfessionalCreditId, DateTime ExpiryDate) : IntegrationEvent;

}

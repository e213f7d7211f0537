/*
 * Carries an updated employee credential entry, always with all five values.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.EmployeeProfessCreds
{
    /// <summary>
    /// The record is immutable, so a modified copy needs a with-expression.
    /// </summary>
    [EventName("CyvavoSuccessionManagement.EmployeeProfessCredsUpdatedIntegrationEvent")]
    public record EmployeeProfessCredsUpdatedIntegrationEvent(string Id, string EmployeeId, Guid JobTitleId, Guid ProfessionalCreditId, DateTime ExpiryDate) : IntegrationEvent;

}

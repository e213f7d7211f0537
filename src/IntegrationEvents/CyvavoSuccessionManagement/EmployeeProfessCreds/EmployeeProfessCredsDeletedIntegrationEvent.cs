/*
 * Carries a deleted employee credential entry, with the same five values as the created event.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.EmployeeProfessCreds
{
    /// <summary>
    /// Its EventName string differs from its siblings' only in the verb.
    /// </summary>
    [EventName("CyvavoSuccessionManagement.EmployeeProfessCredsDeletedIntegrationEvent")]
    public record EmployeeProfessCredsDeletedIntegrationEvent(string Id, string EmployeeId, Guid JobTitleId, Guid ProfessionalCreditId, DateTime ExpiryDate) : IntegrationEvent;

}

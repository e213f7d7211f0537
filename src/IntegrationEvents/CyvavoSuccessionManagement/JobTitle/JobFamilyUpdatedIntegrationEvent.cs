/*
 * Carries an updated job family's id, name and company id as strings in an immutable record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.JobTitle
{
    [EventName("CyvavoSuccessionManagement.JobFamilyUpdatedIntegrationEvent")]
    public record JobFamilyUpdatedIntegrationEvent(string Id, string JobFamilyName, string CompanyId) : IntegrationEvent;
}

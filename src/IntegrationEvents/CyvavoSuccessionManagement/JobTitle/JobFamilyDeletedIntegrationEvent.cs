/*
 * Carries a deleted job family with the same three string values as the created event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.JobTitle
{
    [EventName("CyvavoSuccessionManagement.JobFamilyDeletedIntegrationEvent")]
    public record JobFamilyDeletedIntegrationEvent(string Id, string JobFamilyName, string CompanyId) : IntegrationEvent;
}

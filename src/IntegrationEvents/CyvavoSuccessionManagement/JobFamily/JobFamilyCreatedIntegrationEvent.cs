/*
 * Carries a newly created job family: its id, name and a company id, all as strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.JobFamily
{
    [EventName("CyvavoSuccessionManagement.JobFamilyCreatedIntegrationEvent")]
    public record JobFamilyCreatedIntegrationEvent(string Id, string JobFamilyName, string CompanyId) : IntegrationEvent;
}

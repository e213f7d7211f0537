/*
 * Declares the team-events created message for one employee; the birthday, anniversary, years of
 * service and national day fields are plain strings, so no date or number format is enforced here.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.TeamEvents
{
    [EventName(messageTopic: "CyvavoRewardAndRecognition.TeamEventsCreatedIntegrationEvent")]
    public record TeamEventsCreatedIntegrationEvent
        (string Id,
        string EmployeeName,
        string Birthday,
        string WorkAnniversary,
        string YearOfService,
        string Nationalday) : IntegrationEvent;
}

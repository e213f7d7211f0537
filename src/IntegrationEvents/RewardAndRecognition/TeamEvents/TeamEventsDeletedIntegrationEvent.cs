/*
 * Declares the team-events deleted message, which repeats every field of the created message
 * rather than only the Id, under its own messageTopic name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.TeamEvents
{
    [EventName(messageTopic: "CyvavoRewardAndRecognition.TeamEventsDeletedIntegrationEvent")]
    public record TeamEventsDeletedIntegrationEvent
        (string Id,
   string EmployeeName,
   string Birthday,
   string WorkAnniversary,
   string YearOfService,
   string Nationalday) : IntegrationEvent;
}

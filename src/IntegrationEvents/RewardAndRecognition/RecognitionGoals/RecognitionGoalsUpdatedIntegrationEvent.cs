/*
 * Announces a change to a recognition goal, with the same Id and GoalName fields as the deleted
 * event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.RecognitionGoals;

[EventName("CyvavoRewardAndRecognition.RecognitionGoalsUpdatedIntegrationEvent")]
public record RecognitionGoalsUpdatedIntegrationEvent( string Id, 
    string GoalName    ) : IntegrationEvent;

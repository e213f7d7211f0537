/*
 * Announces removal of a recognition goal, carrying its Id and GoalName as a positional record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.RecognitionGoals;

[EventName("CyvavoRewardAndRecognition.RecognitionGoalsDeletedIntegrationEvent")]
public record RecognitionGoalsDeletedIntegrationEvent(string Id,string GoalName) : IntegrationEvent;

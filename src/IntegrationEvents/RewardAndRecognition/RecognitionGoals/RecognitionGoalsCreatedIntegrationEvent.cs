/*
 * Declares an integration event for a newly created recognition goal, carrying only its string id
 * and goal name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.RecognitionGoals;

/// <summary>
/// Event name string attached to this record type.
/// </summary>
[EventName("CyvavoRewardAndRecognition.RecognitionGoalsCreatedIntegrationEvent")]
public record RecognitionGoalsCreatedIntegrationEvent(
	string Id,
	string GoalName) : IntegrationEvent;

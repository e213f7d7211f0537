/*
 * Declares an integration event for an updated recognition, with the same eight string fields, in
 * the same order, as the created and deleted events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.Recognitions;


/// <summary>
/// Instances are immutable, so a change is sent as a new instance.
/// </summary>
[EventName("CyvavoRewardAndRecognition.RecognitionsUpdatedIntegrationEvent")]
public record RecognitionsUpdatedIntegrationEvent(
	string Id,
    string Company,
    string FromEmployee,
    string Department,
    string ToEmployee,
    string Note,
    string RecognitionGoalId,
    string RecognitionsbadgeId) : IntegrationEvent;

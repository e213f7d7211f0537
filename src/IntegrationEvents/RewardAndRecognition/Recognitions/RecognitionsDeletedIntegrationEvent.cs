/*
 * Declares an integration event for a deleted recognition, carrying the same eight fields as the
 * created and updated events rather than only the id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.Recognitions;


/// <summary>
/// The "Deleted" suffix in this event name is what sets it apart from its created and updated
/// siblings.
/// </summary>
[EventName("CyvavoRewardAndRecognition.RecognitionsDeletedIntegrationEvent")]
public record RecognitionsDeletedIntegrationEvent(
	string Id,
    string Company,
    string FromEmployee,
    string Department,
    string ToEmployee,
    string Note,
    string RecognitionGoalId,
    string RecognitionsbadgeId) : IntegrationEvent;

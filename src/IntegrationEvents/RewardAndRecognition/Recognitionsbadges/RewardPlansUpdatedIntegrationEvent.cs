/*
 * Declares an integration event for an updated recognition badge, carrying its id and badge name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.Recognitionsbadges;


/// <summary>
/// This event name names badges, not the record's type name.
/// </summary>
[EventName("CyvavoRewardAndRecognition.RecognitionsbadgesUpdatedIntegrationEvent")]
public record RewardPlansUpdatedIntegrationEvent(
	string Id,
	string BadgeName) : IntegrationEvent;

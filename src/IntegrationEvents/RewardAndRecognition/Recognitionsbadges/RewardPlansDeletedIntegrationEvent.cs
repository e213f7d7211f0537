/*
 * Positional record that carries a deleted badge's Id and BadgeName as an IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.Recognitionsbadges;

/// <summary>
/// Shares its type name with the RewardPlans record; only the namespace tells them apart.
/// </summary>
[EventNameAttribute("CyvavoRewardAndRecognition.RecognitionsbadgesDeletedIntegrationEvent")]
public record RewardPlansDeletedIntegrationEvent(
    string Id,
    string BadgeName) : IntegrationEvent;

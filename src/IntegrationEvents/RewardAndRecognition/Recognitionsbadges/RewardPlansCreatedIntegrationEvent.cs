/*
 * Positional record that carries a created badge's Id and BadgeName as an IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.Recognitionsbadges;

/// <summary>
/// This event name string differs from the record's type name.
/// </summary>
[EventNameAttribute("CyvavoRewardAndRecognition.RecognitionsbadgesCreatedIntegrationEvent")]
public record RewardPlansCreatedIntegrationEvent(
    string Id, 
    string BadgeName) : IntegrationEvent;

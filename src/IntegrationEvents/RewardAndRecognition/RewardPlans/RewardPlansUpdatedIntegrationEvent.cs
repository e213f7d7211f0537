/*
 * Positional record for an updated bucket that sends every field, so a consumer gets the whole
 * state rather than only the changes.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.RewardPlans;

[EventNameAttribute("CyvavoRewardAndRecognition.RewardPlansUpdatedIntegrationEvent")]
public record RewardPlansUpdatedIntegrationEvent(
    string Id,
    string BucketName,
    double? Performance,
    double? Multiplier,
    string BucketDescription) : IntegrationEvent;

/*
 * Positional record for a deleted bucket that carries every bucket field, not just its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.RewardPlans;

[EventNameAttribute("CyvavoRewardAndRecognition.RewardPlansDeletedIntegrationEvent")]
public record RewardPlansDeletedIntegrationEvent(
    string Id,
    string BucketName,
    double? Performance,
    double? Multiplier,
    string BucketDescription) : IntegrationEvent;

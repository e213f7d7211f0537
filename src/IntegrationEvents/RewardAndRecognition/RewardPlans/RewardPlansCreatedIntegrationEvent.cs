/*
 * Positional record for a created reward-plan bucket; Performance and Multiplier are nullable
 * doubles, so either may be absent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.RewardPlans;

[EventNameAttribute("CyvavoRewardAndRecognition.RewardPlansCreatedIntegrationEvent")]
public record RewardPlansCreatedIntegrationEvent(
    string Id, 
    string BucketName,
    double? Performance,
    double? Multiplier,
    string BucketDescription) : IntegrationEvent;

/*
 * Immutable record of an updated award, with the same five fields as the deleted-award event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.Awards;

/// <summary>
/// Amount is nullable, so an update may carry no amount at all.
/// </summary>
[EventName("CyvavoRewardAndRecognition.AwardsUpdatedIntegrationEvent")]
public record AwardsUpdatedIntegrationEvent(
    string Id,
    string Code,
    string AwardName,
    string Note,
    int? Amount) : IntegrationEvent;

/*
 * Immutable record of a deleted award's id, code, name, note and optional amount.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.Awards;

/// <summary>
/// The event name is a literal, so renaming the record leaves it unchanged.
/// </summary>
[EventName("CyvavoRewardAndRecognition.AwardsDeletedIntegrationEvent")]
public record AwardsDeletedIntegrationEvent(
    string Id,
    string Code,
    string AwardName,
    string Note,
    int? Amount) : IntegrationEvent;

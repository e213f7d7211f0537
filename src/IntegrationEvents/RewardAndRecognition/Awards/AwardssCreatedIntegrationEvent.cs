/*
 * Immutable record announcing a created award with its id, code, name, note and optional amount.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.Awards;

/// <summary>
/// The event name literal matches the record name, but renaming the type does not update it.
/// </summary>
[EventName("CyvavoRewardAndRecognition.AwardssCreatedIntegrationEvent")]
public record AwardssCreatedIntegrationEvent(
    string Id,
    string Code,
    string AwardName,
    string Note,
    int? Amount) : IntegrationEvent;

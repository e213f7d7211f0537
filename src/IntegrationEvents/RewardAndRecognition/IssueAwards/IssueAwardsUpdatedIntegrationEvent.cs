/*
 * Immutable message reporting an updated award issue, naming the award, amount, giver, receiver
 * and a note, carried over the event bus as an IntegrationEvent.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.IssueAwards;

/// <summary>
/// Amount and Date are nullable, so either may be absent and handlers must allow for that.
/// </summary>
[EventName("CyvavoRewardAndRecognition.IssueAwardsUpdatedIntegrationEvent")]
public record IssueAwardsUpdatedIntegrationEvent(
    string Id,
    string Code,
    string AwardId,
    int? Amount,
    string UpdateEmployeeAward,
    string ToEmployee,
    string Company,
    string Department,
    DateTime? Date,
    string FromEmployee,
    string Note) : IntegrationEvent;

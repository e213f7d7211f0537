/*
 * Immutable message reporting a deleted feedback entry; it carries the same fields as the created
 * event, so handlers see every field, not just the Id.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.GivendRequestFeedback;

/// <summary>
/// Being a record, two instances are equal only if all nine of these fields match.
/// </summary>
[EventName("CyvavoRewardAndRecognition.GivendRequestFeedbackDeletedIntegrationEvent")]
public record GivendRequestFeedbackDeletedIntegrationEvent(
    string Id,
    string Code,
    string FromEmployee,
    string ToEmployee,
    string Company,
    string Department,
    string Regarding,
    string FeedBack,
    DateTime? Date) : IntegrationEvent;

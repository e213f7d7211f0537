/*
 * Immutable message reporting a newly created feedback entry between two employees, carried over
 * the event bus as an IntegrationEvent.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.GivendRequestFeedback;

/// <summary>
/// Date is nullable, so handlers must cope with an event that has no date.
/// </summary>
[EventName("CyvavoRewardAndRecognition.GivendRequestFeedbackCreatedIntegrationEvent")]
public record GivendRequestFeedbackCreatedIntegrationEvent(
    string Id,
    string Code,
    string FromEmployee,
    string ToEmployee,
    string Company,
    string Department,
    string Regarding,
    string FeedBack,
    DateTime? Date) : IntegrationEvent;

/*
 * Immutable record of updated feedback from one employee to another, with company, department,
 * regarding, feedback text and an optional date.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.GivendRequestFeedback;

/// <summary>
/// Date is nullable, so consumers must handle a missing date, and record equality compares all nine
/// fields.
/// </summary>
[EventName("CyvavoRewardAndRecognition.GivendRequestFeedbackUpdatedIntegrationEvent")]
public record GivendRequestFeedbackUpdatedIntegrationEvent(
    string Id,
    string Code,
    string FromEmployee,
    string ToEmployee,
    string Company,
    string Department,
    string Regarding,
    string FeedBack,
    DateTime? Date) : IntegrationEvent;

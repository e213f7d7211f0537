/*
 * Carries a removed award as a positional record derived from IntegrationEvent, with the full
 * award data rather than only its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.IssueAwards;

/// <summary>
/// The fields match the created event one for one, so a consumer can map both events with the same
/// code; Amount and Date may again be null.
/// </summary>
[EventName("CyvavoRewardAndRecognition.IssueAwardDeletedIntegrationEvent")]
public record IssueAwardDeletedIntegrationEvent(string Id,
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

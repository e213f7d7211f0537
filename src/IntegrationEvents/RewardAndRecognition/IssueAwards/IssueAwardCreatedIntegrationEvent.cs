/*
 * Carries a newly issued award as a positional record derived from IntegrationEvent, so the
 * publisher and its subscribers share one fixed set of fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.IssueAwards;

/// <summary>
/// Amount and Date are nullable, so a consumer must handle either being absent; the attribute's
/// name string stays the same if the record is renamed.
/// </summary>
[EventName("CyvavoRewardAndRecognition.IssueAwardCreatedIntegrationEvent")]
public record IssueAwardCreatedIntegrationEvent(string Id,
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

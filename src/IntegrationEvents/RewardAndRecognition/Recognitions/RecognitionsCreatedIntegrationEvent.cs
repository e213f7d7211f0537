/*
 * Declares an integration event for a created recognition as a positional record of eight strings:
 * ids, company, department, both employees, note, goal and badge.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.Recognitions;


/// <summary>
/// As a record, two instances compare equal only when every field, inherited ones included,
/// matches.
/// </summary>
[EventName("CyvavoRewardAndRecognition.RecognitionsCreatedIntegrationEvent")]
public record RecognitionsCreatedIntegrationEvent(
	string Id,
    string Company,
    string FromEmployee,
    string Department,
    string ToEmployee,
    string Note,
    string RecognitionGoalId,
    string RecognitionsbadgeId) : IntegrationEvent;

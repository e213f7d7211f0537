/*
 * Record carrying a created assessment's answer, action token, remarks, and the ids of its inspect
 * and question.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityRiskAssessments;

/// <summary>
/// The interpolated nameof values give the bus name
/// "SecuritySystem.SecurityRiskAssessmentCreatedIntegrationEvent".
/// </summary>
[EventName($"{nameof(SecuritySystem)}.{nameof(SecurityRiskAssessmentCreatedIntegrationEvent)}")]
public record SecurityRiskAssessmentCreatedIntegrationEvent(
    Guid Id,
    string Answer,
    string ActionToken,
    string Remarks,
    Guid SecurityRiskInspectId,
    Guid SecurityRiskQuestionId) : IntegrationEvent;

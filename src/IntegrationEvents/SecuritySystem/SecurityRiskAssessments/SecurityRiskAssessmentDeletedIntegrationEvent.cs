/*
 * Record carrying a deleted assessment's field values, the same six fields the created and updated
 * assessment events carry.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityRiskAssessments;

/// <summary>
/// The bus name resolves to "SecuritySystem.SecurityRiskAssessmentDeletedIntegrationEvent".
/// </summary>
[EventName($"{nameof(SecuritySystem)}.{nameof(SecurityRiskAssessmentDeletedIntegrationEvent)}")]
public record SecurityRiskAssessmentDeletedIntegrationEvent(
    Guid Id,
    string Answer,
    string ActionToken,
    string Remarks,
    Guid SecurityRiskInspectId,
    Guid SecurityRiskQuestionId)
    : IntegrationEvent;

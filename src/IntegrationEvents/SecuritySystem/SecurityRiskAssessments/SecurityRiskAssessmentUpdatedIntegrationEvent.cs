using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityRiskAssessments;

//  This integration event will be published when a security risk assessment is updated
[EventName($"{nameof(SecuritySystem)}.{nameof(SecurityRiskAssessmentUpdatedIntegrationEvent)}")]

public record SecurityRiskAssessmentUpdatedIntegrationEvent(
    Guid Id,
    string Answer,
    string ActionToken,
    string Remarks,
    Guid SecurityRiskInspectId,
    Guid SecurityRiskQuestionId) : IntegrationEvent;

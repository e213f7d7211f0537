/*
 * Record announcing a deleted security risk question; it carries the question text as well as the
 * id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityRiskQuestions;

[EventName("SecuritySystem.SecurityRiskQuestionDeletedIntegrationEvent")]
public record SecurityRiskQuestionDeletedIntegrationEvent(Guid Id, string Question) : IntegrationEvent;

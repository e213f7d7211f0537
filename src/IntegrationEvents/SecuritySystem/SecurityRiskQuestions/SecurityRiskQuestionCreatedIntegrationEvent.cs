/*
 * Record announcing a created security risk question, carrying only its id and the question text.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityRiskQuestions;

[EventName("SecuritySystem.SecurityRiskQuestionCreatedIntegrationEvent")]
public record SecurityRiskQuestionCreatedIntegrationEvent(Guid Id, string Question) : IntegrationEvent;

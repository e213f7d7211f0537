/*
 * Record announcing an updated security risk question, carrying its id and the question text after
 * the update.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityRiskQuestions;

[EventName("SecuritySystem.SecurityRiskQuestionUpdatedIntegrationEvent")]
public record SecurityRiskQuestionUpdatedIntegrationEvent(Guid Id, string Question) : IntegrationEvent;

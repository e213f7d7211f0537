/*
 * Declares the updated-question event with the same Id, name and option list fields as the created
 * event, published under its own EventName string.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.AssessmentQesSetups
{
    [EventName("CyvavoSuccessionManagement.AssessmentQuestionUpdatedIntegrationEvent")]
    public record AssessmentQuestionUpdatedIntegrationEvent
        (string Id,
        string questionName,
        List<QestionOptions> QestionOptionsList) : IntegrationEvent;
}

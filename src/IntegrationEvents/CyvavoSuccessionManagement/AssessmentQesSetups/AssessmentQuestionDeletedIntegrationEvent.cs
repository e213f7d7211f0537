/*
 * Declares the deleted-question event; it repeats the created event's fields, so a deletion
 * message carries the question's name and options, not only its Id.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.AssessmentQesSetups
{
    [EventName("CyvavoSuccessionManagement.AssessmentQuestionDeletedIntegrationEvent")]
    public record AssessmentQuestionDeletedIntegrationEvent
        (string Id,
        string questionName,
        List<QestionOptions> QestionOptionsList) : IntegrationEvent;
}

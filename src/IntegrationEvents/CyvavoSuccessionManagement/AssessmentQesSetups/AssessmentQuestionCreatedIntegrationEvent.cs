/*
 * Declares the created-question event, carrying a string Id, the question name and its options,
 * and the QestionOptions record that the deleted and updated events reuse.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.AssessmentQesSetups
{
    [EventName("CyvavoSuccessionManagement.AssessmentQuestionCreatedIntegrationEvent")]
    public record AssessmentQuestionCreatedIntegrationEvent
        (string Id,
        string questionName,
        List<QestionOptions> QestionOptionsList) : IntegrationEvent;
    public record QestionOptions
    {              
        /// <summary>
        /// Nullable, so an option can be sent without its question id.
        /// </summary>
        public Guid? AssessmentQuestionId { get; set; }
        public string OptionName { get; set; }
    }
}

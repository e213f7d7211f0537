/*
 * Record payload announcing a changed mapping between a job title and a professional credit, keyed
 * by its string Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.ProfessCreJobTitleMappings;

/// <summary>
/// As a positional record, equality compares Id, JobTitleId and ProfessionalCreditId by value.
/// </summary>
[EventName("CyvavoSuccessionManagement." + nameof(ProfessCreJobTitleMappingUpdatedIntegrationEvent))]
public record ProfessCreJobTitleMappingUpdatedIntegrationEvent(string Id, string JobTitleId, Guid ProfessionalCreditId) :
    IntegrationEvent;

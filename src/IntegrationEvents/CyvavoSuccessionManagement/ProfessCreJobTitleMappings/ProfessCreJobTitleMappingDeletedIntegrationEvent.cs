/*
 * Record payload announcing a removed mapping between a job title id and a professional credit
 * Guid.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.ProfessCreJobTitleMappings;

/// <summary>
/// Job title ids are strings here, while professional credit ids are Guids.
/// </summary>
[EventName("CyvavoSuccessionManagement." + nameof(ProfessCreJobTitleMappingDeletedIntegrationEvent))]
public record ProfessCreJobTitleMappingDeletedIntegrationEvent(string Id, string JobTitleId, Guid ProfessionalCreditId) :
    IntegrationEvent;

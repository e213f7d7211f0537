/*
 * Record payload announcing a new mapping that links a string job title id to a professional
 * credit Guid.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.ProfessCreJobTitleMappings;

/// <summary>
/// The event name is the module prefix plus the type name, tracked by nameof.
/// </summary>
[EventName("CyvavoSuccessionManagement." + nameof(ProfessCreJobTitleMappingCreatedIntegrationEvent))]
public record ProfessCreJobTitleMappingCreatedIntegrationEvent(string Id, string JobTitleId, Guid ProfessionalCreditId) :
    IntegrationEvent;

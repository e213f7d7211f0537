/*
 * Record payload announcing an updated professional credit with its title, description and renewal
 * interval Guid.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.ProfessionalCredits;

/// <summary>
/// The event name uses the same module prefix as the job title and mapping events.
/// </summary>
[EventName("CyvavoSuccessionManagement." + nameof(ProfessionalCreditUpdatedIntegrationEvent))]
public record ProfessionalCreditUpdatedIntegrationEvent(string Id, string Title, string Description, Guid RenewalIntervalId) :
    IntegrationEvent;

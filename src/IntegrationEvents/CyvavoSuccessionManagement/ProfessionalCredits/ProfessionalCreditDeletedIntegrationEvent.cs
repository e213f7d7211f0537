/*
 * Positional record announcing a deleted professional credit, carrying all four values of the
 * created event rather than the Id alone.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.ProfessionalCredits;
[EventName("CyvavoSuccessionManagement.ProfessionalCreditDeletedIntegrationEvent")]
public record ProfessionalCreditDeletedIntegrationEvent(
    string Id,
    string Title,
    string Description,
    Guid RenewalIntervalId) : IntegrationEvent;

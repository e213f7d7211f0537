/*
 * Immutable positional record announcing a created professional credit, pairing its string Id with
 * a Guid RenewalIntervalId.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.ProfessionalCredits;

/// <summary>
/// The name is a fixed literal, so renaming the record leaves it unchanged.
/// </summary>
[EventName("CyvavoSuccessionManagement.ProfessionalCreditCreatedIntegrationEvent")]
public record ProfessionalCreditCreatedIntegrationEvent(
    string Id,
    string Title,
    string Description,
    Guid RenewalIntervalId) : IntegrationEvent;

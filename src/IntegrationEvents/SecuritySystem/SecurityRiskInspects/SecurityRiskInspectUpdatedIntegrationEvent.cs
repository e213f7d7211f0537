/*
 * Record carrying an updated inspect's id, inspection date, string location id and InspectdById.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityRiskInspects;

/// <summary>
/// The bus name resolves to "SecuritySystem.SecurityRiskInspectUpdatedIntegrationEvent".
/// </summary>
[EventName($"{nameof(SecuritySystem)}.{nameof(SecurityRiskInspectUpdatedIntegrationEvent)}")]
public record SecurityRiskInspectUpdatedIntegrationEvent(
    Guid Id,
    DateTime InspectionDate,
    string LocationId,
    Guid InspectdById) : IntegrationEvent;

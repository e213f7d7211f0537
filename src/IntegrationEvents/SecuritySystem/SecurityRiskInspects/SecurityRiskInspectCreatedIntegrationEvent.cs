/*
 * Record announcing a created security risk inspection, carrying its id, inspection date, string
 * location id and the InspectdById guid.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityRiskInspects;

[EventName("SecuritySystem.SecurityRiskInspectCreatedIntegrationEvent")]
public record SecurityRiskInspectCreatedIntegrationEvent(
    Guid Id,
    DateTime InspectionDate,
    string LocationId,
    Guid InspectdById) : IntegrationEvent;

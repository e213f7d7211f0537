/*
 * Record announcing a deleted security risk inspection; it carries the same four fields as the
 * created event, not just the id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityRiskInspects;

[EventName("SecuritySystem.SecurityRiskInspectDeletedIntegrationEvent")]
public record SecurityRiskInspectDeletedIntegrationEvent(
    Guid Id,
    DateTime InspectionDate,
    string LocationId,
    Guid InspectdById) : IntegrationEvent;

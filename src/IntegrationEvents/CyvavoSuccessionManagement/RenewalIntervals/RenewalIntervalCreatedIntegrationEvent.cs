using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.RenewalIntervals;

/// <summary>
/// The name prefix is CyvavoSuccessionManagement, unlike the Notifications events.
/// </summary>
[EventName($"CyvavoSuccessionManagement.{nameof(RenewalIntervalCreatedIntegrationEvent)}")]
public record RenewalIntervalCreatedIntegrationEvent(
    string Id,
    string IntervalName,
    int isDeleted) : IntegrationEvent;

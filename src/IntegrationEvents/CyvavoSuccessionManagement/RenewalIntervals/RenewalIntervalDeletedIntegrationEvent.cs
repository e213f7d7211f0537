/*
 * Positional record announcing a deleted renewal interval, with its Id, IntervalName and an
 * isDeleted value held as an int.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.RenewalIntervals;

[EventName("CyvavoSuccessionManagement.RenewalIntervalDeletedIntegrationEvent")]
public record RenewalIntervalDeletedIntegrationEvent(
    string Id,
    string IntervalName,
    int isDeleted) : IntegrationEvent;

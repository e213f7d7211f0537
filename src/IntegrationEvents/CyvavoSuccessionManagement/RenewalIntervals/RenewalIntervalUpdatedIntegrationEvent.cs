/*
 * Positional record announcing an updated renewal interval, with the same three fields as the
 * deleted event, including the int isDeleted.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.RenewalIntervals;

/// <summary>
/// Only the literal string here sets the event name, not the record's type name.
/// </summary>
[EventName("CyvavoSuccessionManagement.RenewalIntervalUpdatedIntegrationEvent")]
public record RenewalIntervalUpdatedIntegrationEvent(
    string Id,
    string IntervalName,
    int isDeleted) : IntegrationEvent;

/*
 * Positional record announcing an updated reason, with the same Id and ReasonName fields as the
 * created and deleted events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.Reasons;

[EventName("CyvavoSuccessionManagement.ReasonUpdatedIntegrationEvent")]
public record ReasonUpdatedIntegrationEvent(
    string Id,
    string ReasonName) : IntegrationEvent;

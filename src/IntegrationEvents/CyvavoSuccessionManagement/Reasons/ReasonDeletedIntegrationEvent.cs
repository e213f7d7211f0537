/*
 * Positional record announcing a deleted reason, carrying both its Id and ReasonName rather than
 * the Id alone.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.Reasons;
[EventName("CyvavoSuccessionManagement.ReasonDeletedIntegrationEvent")]
public record ReasonDeletedIntegrationEvent(
    string Id,
    string ReasonName) : IntegrationEvent;

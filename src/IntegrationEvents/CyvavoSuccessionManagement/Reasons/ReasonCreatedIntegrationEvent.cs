/*
 * Positional record announcing a created reason, carrying its string Id and ReasonName.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CyvavoSuccessionManagement.Reasons;

[EventName("CyvavoSuccessionManagement.ReasonCreatedIntegrationEvent")]
public record ReasonCreatedIntegrationEvent(string Id, string ReasonName) : IntegrationEvent;

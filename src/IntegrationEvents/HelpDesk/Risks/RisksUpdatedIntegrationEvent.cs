/*
 * Announces an updated risk with the same Id and nullable Description as the created and deleted
 * events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Risks;

[EventName("HelpDesk.RisksUpdatedIntegrationEvent")]
public record RisksUpdatedIntegrationEvent(string Id,
                                           string? Description) : IntegrationEvent;

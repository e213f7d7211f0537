/*
 * Announces a deleted risk with the same two fields as the created event; only the type and the
 * attribute's name differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Risks;

[EventName("HelpDesk.RisksDeletedIntegrationEvent")]
public record RisksDeletedIntegrationEvent(string Id,
                                           string? Description) : IntegrationEvent;

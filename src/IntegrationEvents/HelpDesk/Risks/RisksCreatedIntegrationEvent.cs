/*
 * Carries a created risk's Id and an optional, nullable Description as an immutable integration
 * event record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Risks;

[EventName("HelpDesk.RisksCreatedIntegrationEvent")]
public record RisksCreatedIntegrationEvent(string Id,
                                           string? Description) : IntegrationEvent;

/*
 * Positional record carrying a created status's fields, including the StopTimer and Complete flags
 * alongside the Color string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Statuss;

[EventName("HelpDesk.StatussCreatedIntegrationEvent")]
public record StatussCreatedIntegrationEvent(
    string Id,
    string Name,
    string Description,
    string Color,
    bool StopTimer,
    bool Complete
) : IntegrationEvent;

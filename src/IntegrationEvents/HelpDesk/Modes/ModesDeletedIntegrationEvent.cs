/*
 * Declares an immutable mode record with Id, Name and Description, sent as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Modes;

/// <summary>
/// Only EventName is applied here, with no AiAgentIntegrationEvent attribute.
/// </summary>
[EventName("HelpDesk.ModesDeletedIntegrationEvent")]
public record ModesDeletedIntegrationEvent(
    string Id,
    string Name,
    string Description)
    : IntegrationEvent;

/*
 * Declares an immutable mode record with Id, Name and Description, sent as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Modes;

/// <summary>
/// Same three fields as the deleted-mode event, so only this name string tells them apart.
/// </summary>
[EventName("HelpDesk.ModesUpdatedIntegrationEvent")]
public record ModesUpdatedIntegrationEvent(
    string Id,
    string Name,
    string Description)
    : IntegrationEvent;

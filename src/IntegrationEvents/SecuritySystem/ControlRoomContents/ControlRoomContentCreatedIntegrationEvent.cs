/*
 * Describes newly created control room content as an immutable positional record, tied to a daily
 * shift by its Guid.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.ControlRoomContents;

[EventName("SecuritySystem.ControlRoomContentCreatedIntegrationEvent")]
public record ControlRoomContentCreatedIntegrationEvent(
    Guid Id,
    string Name,
    int Quantity,
    string Condition,
    Guid DailyShiftId) : IntegrationEvent;

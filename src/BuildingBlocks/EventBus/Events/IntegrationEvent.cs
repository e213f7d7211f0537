using BuildingBlocks.Core.Event;

namespace BuildingBlocks.EventBus.Events;

/// <summary>
/// Base of every integration event. EventId is new for each event unless one is given, and
/// OccurredOn is the time the event was created.
/// </summary>
public record IntegrationEvent : IIntegrationEvent
{
    public IntegrationEvent() : this(Guid.NewGuid())
    {
    }

    public IntegrationEvent(Guid eventId)
    {
        EventId = eventId;
        OccurredOn = DateTime.UtcNow;
    }

    public Guid EventId { get; init; }

    public DateTime OccurredOn { get; init; }
}

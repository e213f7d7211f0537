namespace BuildingBlocks.Core.Event;

/// <summary>
/// Hands domain events to the event bus: each is mapped by the registered IEventMapper services to
/// integration events, which are published, and internal commands, which are sent. Type is the
/// request whose handling raised the events, when there is one.
/// </summary>
public interface IEventDispatcher
{
    Task SendAsync(IDomainEvent[] events, Type type = null, CancellationToken cancellationToken = default);
}

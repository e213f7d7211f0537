namespace BuildingBlocks.Core.Event;

/// <summary>
/// An event published to other services through the event bus.
/// </summary>
public interface IIntegrationEvent
{
    Guid EventId { get; }
}

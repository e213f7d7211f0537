namespace BuildingBlocks.Core.Event;

/// <summary>
/// Marker of an event raised inside a service by an aggregate.
/// </summary>
public interface IDomainEvent
{
}

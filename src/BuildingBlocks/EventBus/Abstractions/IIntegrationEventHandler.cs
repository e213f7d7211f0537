using BuildingBlocks.Core.Event;

namespace BuildingBlocks.EventBus.Abstractions;

/// <summary>
/// Consumes one kind of integration event that the event bus delivers.
/// </summary>
public interface IIntegrationEventHandler<in TEvent>
    where TEvent : IIntegrationEvent
{
    Task Handle(TEvent @event, IEventConsumeContext context);
}

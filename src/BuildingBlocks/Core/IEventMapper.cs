using BuildingBlocks.Core.Event;

namespace BuildingBlocks.Core;

/// <summary>
/// Maps events to what a service does with them; null means the mapper does not handle the event.
/// </summary>
public interface IEventMapper
{
    IIntegrationEvent? MapToIntegrationEvent(IDomainEvent @event);

    IInternalCommand MapToInternalCommand(IDomainEvent @event);

    IInternalCommand MapToInternalCommand(IIntegrationEvent @event);
}

/// <summary>
/// Maps an integration event to any number of internal commands; an event it does not handle gives
/// an empty list.
/// </summary>
public interface IEventMapperV2
{
    Task<IEnumerable<IInternalCommand>> MapToInternalCommandsAsync(IIntegrationEvent @event);
}

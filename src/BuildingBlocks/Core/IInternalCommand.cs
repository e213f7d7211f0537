namespace BuildingBlocks.Core;

/// <summary>
/// Marker of a command that a service sends to itself through the mediator, mapped from an event.
/// It does not extend MediatR's IRequest, so sending one returns the handler's result as an object;
/// the command also implements IRequest&lt;TResult&gt; (through ICommand&lt;TResult&gt;).
/// </summary>
public interface IInternalCommand
{
}

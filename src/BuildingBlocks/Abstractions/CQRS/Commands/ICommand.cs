using MediatR;

namespace BuildingBlocks.Abstractions.CQRS.Commands;

/// <summary>
/// A request that changes state; the pipeline runs it in a transaction and audits it. Requests
/// that are not commands are queries.
/// </summary>
public interface ICommand<out TResult> : IRequest<TResult>
{
}

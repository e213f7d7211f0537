/*
 * Exposes the uncommitted domain events as a read-only list, plus a call that marks them
 * committed.
 */
using BuildingBlocks.Core.Event;
using BuildingBlocks.Abstractions.CQRS.Events.Internal;

namespace BuildingBlocks.Abstractions.CQRS.Events.Internal;

public interface IDomainEventContext
{
    IReadOnlyList<IDomainEvent> GetAllUncommittedEvents();
    void MarkUncommittedDomainEventAsCommitted();
}

using BuildingBlocks.Core.Event;

namespace BuildingBlocks.Core.Model;

/// <summary>
/// A root entity that collects the domain events it raises until they are dispatched.
/// </summary>
public interface IAggregate
{
    IReadOnlyList<IDomainEvent> DomainEvents { get; }

    void ClearDomainEvents();
}

public interface IAggregate<TId> : IAggregate
{
    TId Id { get; set; }

    string CreatedBy { get; set; }

    DateTime CreatedAt { get; set; }

    string TenantId { get; set; }
}

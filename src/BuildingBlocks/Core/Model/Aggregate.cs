/*
 * Base records of aggregates: domain events collect in a private list until they are cleared, and
 * the generic record adds the id, creator, creation time and tenant.
 */
using System.ComponentModel.DataAnnotations.Schema;
using BuildingBlocks.Core.Event;

namespace BuildingBlocks.Core.Model;

public abstract record Aggregate : IAggregate
{
    private readonly List<IDomainEvent> _domainEvents = new();

    /// <summary>
    /// NotMapped keeps the events out of the table.
    /// </summary>
    [NotMapped]
    public IReadOnlyList<IDomainEvent> DomainEvents => _domainEvents;

    public void AddDomainEvent(IDomainEvent domainEvent) => _domainEvents.Add(domainEvent);

    public void ClearDomainEvents() => _domainEvents.Clear();
}

public abstract record Aggregate<TId> : Aggregate, IAggregate<TId>
{
    public TId Id { get; set; }

    public string CreatedBy { get; set; }

    public DateTime CreatedAt { get; set; }

    public string TenantId { get; set; }
}

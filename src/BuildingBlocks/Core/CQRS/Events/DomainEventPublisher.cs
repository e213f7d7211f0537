/*
 * Publishes domain events by passing them as one array to the event dispatcher. A single event is
 * wrapped in a one-element array, a null array throws through the guard, and an empty array
 * returns without dispatching.
 */
using Ardalis.GuardClauses;
using BuildingBlocks.Abstractions.CQRS.Events.Internal;
using BuildingBlocks.Core.Event;
using Microsoft.Extensions.DependencyInjection;

// ReSharper disable once CheckNamespace
namespace BuildingBlocks.Core.CQRS.Events;

public class DomainEventPublisher : IDomainEventPublisher
{
    private readonly IServiceProvider _serviceProvider;
    private readonly IEventDispatcher _eventDispatcher;

    public DomainEventPublisher(IEventDispatcher eventDispatcher, IServiceProvider serviceProvider)
    {
        _serviceProvider = Guard.Against.Null(serviceProvider, nameof(serviceProvider));
        _eventDispatcher = eventDispatcher;
    }

    public Task PublishAsync(IDomainEvent domainEvent, CancellationToken cancellationToken = default)
    {
        return PublishAsync(new[] { domainEvent }, cancellationToken);
    }

    public async Task PublishAsync(IDomainEvent[] domainEvents, CancellationToken cancellationToken = default)
    {
        Guard.Against.Null(domainEvents, nameof(domainEvents));

        if (!domainEvents.Any())
        {
            return;
        }

        var uncommittedEvents = domainEvents.ToList();

        if (!uncommittedEvents.Any())
        {
            return;
        }

        // A fresh array built from the list is sent, so the dispatcher does not hold the caller's
        // array.
        await _eventDispatcher.SendAsync(uncommittedEvents.ToArray(),cancellationToken:cancellationToken);
    }
}

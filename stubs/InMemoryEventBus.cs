// Stands in for the message broker and the event bus behind IEventDispatcher. Domain events go
// through every registered IEventMapper: the integration events they map to are delivered, the
// internal commands sent through IMediator. An integration event is delivered, by the
// EventNameAttribute name of its type, to each registered IIntegrationEventHandler<T> in a new DI
// scope (holding the ContextService values of the sender's scope), with an IEventConsumeContext whose
// headers carry a CorrelationId; an event with no handler is logged with its body. A host hands it
// what a broker would deliver through PublishAsync(eventName, json body, correlation id).

using System.Reflection;
using BuildingBlocks;
using BuildingBlocks.Core;
using BuildingBlocks.Core.Event;
using BuildingBlocks.EventBus;
using BuildingBlocks.EventBus.Abstractions;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.Web;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Stubs;

public class InMemoryEventBus(IServiceProvider sp, ContextService context, InMemoryEventTypes eventTypes,
    ILogger<InMemoryEventBus> logger) : IEventDispatcher
{
    public async Task SendAsync(IDomainEvent[] events, Type type = null, CancellationToken cancellationToken = default)
    {
        var correlationId = context.Get(TenantScopeExtensions.CorrelationIdKey) as string ?? Guid.NewGuid().ToString();
        foreach (var @event in events)
        {
            logger.LogInformation("Bus: domain event {DomainEvent} of {Request} dispatched", @event.GetType().Name, type?.Name);
            foreach (var mapper in sp.GetServices<IEventMapper>())
            {
                if (mapper.MapToIntegrationEvent(@event) is { } integrationEvent)
                    await PublishAsync(integrationEvent, correlationId);
                if (mapper.MapToInternalCommand(@event) is { } command)
                {
                    await using var scope = NewScope();
                    await scope.ServiceProvider.GetRequiredService<IMediator>().Send(command, cancellationToken);
                }
            }
        }
    }

    /// <summary> Delivers the JSON body as the event named; false when no event type has that name. </summary>
    public async Task<bool> PublishAsync(string eventName, string body, string correlationId)
    {
        if (!eventTypes.ByName.TryGetValue(eventName, out var type))
            return false;
        await PublishAsync((IIntegrationEvent)JsonConvert.DeserializeObject(body, type), correlationId);
        return true;
    }

    public async Task PublishAsync(IIntegrationEvent @event, string correlationId)
    {
        var handlerType = typeof(IIntegrationEventHandler<>).MakeGenericType(@event.GetType());
        await using var scope = NewScope();
        var handlers = scope.ServiceProvider.GetServices(handlerType).ToList();
        if (handlers.Count == 0)
        {
            logger.LogInformation("Bus: no handler for {EventName}: {Body}", InMemoryEventTypes.NameOf(@event.GetType()),
                JsonConvert.SerializeObject(@event));
            return;
        }

        var consumeContext = new InMemoryConsumeContext(new Dictionary<string, object> { ["CorrelationId"] = correlationId });
        foreach (var handler in handlers)
        {
            logger.LogInformation("Bus: {EventName} delivered to {Handler}", InMemoryEventTypes.NameOf(@event.GetType()), handler.GetType().Name);
            await (Task)handlerType.GetMethod("Handle")!.Invoke(handler, [@event, consumeContext])!;
        }
    }

    private AsyncServiceScope NewScope()
    {
        var scope = sp.CreateAsyncScope();
        scope.ServiceProvider.GetRequiredService<ContextService>().Copy(context);
        return scope;
    }
}

public record InMemoryConsumeContext(IReadOnlyDictionary<string, object> Headers) : IEventConsumeContext;

/// <summary> The integration event types by their EventNameAttribute name, handled ones first. </summary>
public class InMemoryEventTypes(IEnumerable<Type> types)
{
    public Dictionary<string, Type> ByName { get; } = types.DistinctBy(NameOf).ToDictionary(NameOf);

    public static string NameOf(Type type) => type.GetCustomAttribute<EventNameAttribute>()?.Name ?? type.Name;
}

public static class InMemoryEventBusExtensions
{
    /// <summary>
    /// Registers the bus as the IEventDispatcher and every IIntegrationEventHandler of the
    /// assemblies, scoped; the events of the assemblies can be published by name.
    /// </summary>
    public static IServiceCollection AddInMemoryEventBus(this IServiceCollection services, params Assembly[] assemblies)
    {
        var types = assemblies.SelectMany(a => a.GetTypes()).Where(t => t is { IsClass: true, IsAbstract: false }).ToList();
        var handled = new List<Type>();
        foreach (var handler in types)
        foreach (var contract in handler.GetInterfaces().Where(i =>
                     i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IIntegrationEventHandler<>)))
        {
            services.AddScoped(contract, handler);
            handled.Add(contract.GenericTypeArguments[0]);
        }

        services.AddSingleton(new InMemoryEventTypes(handled.Concat(types.Where(t => t.IsAssignableTo(typeof(IIntegrationEvent))))));
        services.AddScoped<InMemoryEventBus>();
        return services.AddScoped<IEventDispatcher>(p => p.GetRequiredService<InMemoryEventBus>());
    }
}

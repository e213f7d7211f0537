/*
 * A base handler for integration events that turns each event into internal commands and sends
 * them through MediatR. Commands come from every registered IEventMapper, with null results
 * dropped, followed by those from every IEventMapperV2, and they run in that order. A failing
 * command is logged as a warning and the loop continues. With the FirstSuccess policy, the handler
 * stops after the first command that succeeds. Derived classes can override the policy and the
 * after-command hook.
 */
using System.Reflection;
using BuildingBlocks.Core;
using BuildingBlocks.Core.Event;
using BuildingBlocks.EventBus;
using BuildingBlocks.EventBus.Abstractions;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.Exceptions;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog.Context;

namespace BuildingBlocks.ServiceContracts.Consumers;

public abstract class BaseIntegrationEventConsumerHandler<TIntegrationEvent>
    : IIntegrationEventHandler<TIntegrationEvent>
    where TIntegrationEvent : IIntegrationEvent
{
    protected readonly IServiceProvider _sp;

    protected readonly ILogger<BaseIntegrationEventConsumerHandler<TIntegrationEvent>> _logger;

    protected virtual EnumEventConsumerHandlerCommandsPolicy executeCommandsPolicy => EnumEventConsumerHandlerCommandsPolicy.None;

    public BaseIntegrationEventConsumerHandler(ILogger<BaseIntegrationEventConsumerHandler<TIntegrationEvent>> logger, IServiceProvider sp)

    {
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _sp = sp;
    }

    public virtual async Task Handle(TIntegrationEvent @event, IEventConsumeContext context)
    {
        // Tags every log entry in this scope with the event's EventNameAttribute name, or the type
        // name when the attribute is absent.
        using (LogContext.PushProperty("IEC", @event.GetType().GetCustomAttribute<EventNameAttribute>()?.Name ?? @event.GetType().Name))
        {
            {
                _logger.LogInformation("TenantCreatedIntegrationEvent ${event}", @event);
                IEnumerable<IInternalCommand> commands =
                _sp.GetServices<IEventMapper>().Select(f => f.MapToInternalCommand(@event))
                    .Where(f => f != null)
                    .ToList();

                // Each V2 mapper is waited on synchronously, one at a time, and its command
                // sequence is flattened into the list. Nulls from this group are not filtered, so
                // the loop's null branch logs them.
                commands = commands.Concat(
                    _sp.GetServices<IEventMapperV2>().Select(f => f.MapToInternalCommandsAsync(@event).GetAwaiter().GetResult())
                    .SelectMany(f => f)
                    .ToList()
);

                foreach(var command in commands)
                {
                    if(command != null)
                    {
                        try
                        {
                            var mediator = _sp.GetRequiredService<IMediator>();
                            var res = await mediator.Send(command);

                            // The hook runs only after a successful Send. If it throws, the
                            // exception is logged like a failed command and FirstSuccess does not
                            // stop the loop.
                            await AfterExecutingCommandAsync(@event, command, res);

                            if(executeCommandsPolicy == EnumEventConsumerHandlerCommandsPolicy.FirstSuccess)
                            {
                                return;
                            }
                        }
                        catch(System.Exception ex)
                        {
                            var exp = ex.GetExceptionDetails();
                            _logger.LogWarning(
                                "{ConsumerName}, Event:{Event}, Exception:{Exception} StackTrace:{StackTrace}",
                                GetType().Name, @event, exp, ex.StackTrace
                            );
                        }
                    }
                    else
                    {
                        _logger.LogWarning($"{@event.GetType().GetCustomAttribute<EventNameAttribute>()?.Name ?? @event.GetType().Name}  command is null  {{event}}", @event);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does nothing by default; it receives the event, the command and the mediator's result.
    /// </summary>
    protected virtual Task AfterExecutingCommandAsync(TIntegrationEvent @event, IInternalCommand command, object res)
    {
        return Task.CompletedTask;
    }
}

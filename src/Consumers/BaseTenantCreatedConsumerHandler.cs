/*
 * Handles a tenant-created event by preparing that tenant's database and then running mapped
 * commands. The tenant is looked up by the event's Id. Inside a scope created for that tenant, the
 * TApplicationDbContext database is migrated, every IDataSeeder runs in turn, and commands from
 * IEventMapper and IEventMapperV2 are sent through MediatR. Command failures are logged and
 * skipped. Failures while creating the scope, migrating, seeding or mapping are logged with the
 * correlation id and rethrown. Events without an EventId, or whose tenant is not found, are only
 * logged.
 */
using System.Reflection;
using BuildingBlocks.Core;
using BuildingBlocks.Core.Event;
using BuildingBlocks.EFCore;
using BuildingBlocks.EventBus;
using BuildingBlocks.EventBus.Abstractions;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.Exceptions;
using BuildingBlocks.LordezoTenants;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoTenants;
using BuildingBlocks.Web;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog.Context;

namespace BuildingBlocks.ServiceContracts.Consumers;

public abstract class BaseTenantCreatedConsumerHandler<TApplicationDbContext>
    : IIntegrationEventHandler<TenantCreatedIntegrationEvent>
    where TApplicationDbContext : AppDbContextBase
{
    private readonly ILordezoTenantsService _tenantsService;

    private readonly IServiceProvider _sp;

    private readonly ILogger<BaseTenantCreatedConsumerHandler<TApplicationDbContext>> _logger;

    /// <summary>
    /// None sends every command, while FirstSuccess returns after the first command that completes
    /// without throwing; derived classes override this to choose.
    /// </summary>
    protected virtual EnumEventConsumerHandlerCommandsPolicy executeCommandsPolicy => EnumEventConsumerHandlerCommandsPolicy.None;

    public BaseTenantCreatedConsumerHandler(ILordezoTenantsService tenantsService,
        ILogger<BaseTenantCreatedConsumerHandler<TApplicationDbContext>> logger,
        IServiceProvider sp)

    {
        _tenantsService = tenantsService ?? throw new ArgumentNullException(nameof(tenantsService));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _sp = sp;
    }

    public virtual async Task Handle(TenantCreatedIntegrationEvent @event, IEventConsumeContext context)
    {
        // A fresh GUID is the fallback when the consumer context has no non-null CorrelationId
        // header. The value is passed to the tenant scope and written into the warning logs.
        var CorrelationId = Guid.NewGuid().ToString();
        if(context.Headers.TryGetValue("CorrelationId", out var _CorrelationId)
            && _CorrelationId != null)
        {
            CorrelationId = _CorrelationId.ToString();
        }
        var eventName = @event.GetType().GetCustomAttribute<EventNameAttribute>()?.Name ?? @event.GetType().Name;
        using (LogContext.PushProperty("IEC", @event.GetType().GetCustomAttribute<EventNameAttribute>()?.Name ?? @event.GetType().Name))
        { if(@event.EventId != default)
            {
                using(LogContext.PushProperty("EventId", @event.EventId))
                {
                    {
                        _logger.LogInformation("TenantCreatedIntegrationEvent ${event}", @event);
                        // The tenant id is taken from the event's Id. A null result skips all work
                        // with only a warning, and Handle completes normally.
                        var tenant = await _tenantsService.TryGetAsync(@event.Id);
                        if(tenant is not null)
                        {
                            try
                            {
                                // The DbContext, seeders, mappers and mediator below are all
                                // resolved from this scope, which is built from the tenant and
                                // correlation id. Await using disposes the scope even when a step
                                // throws.
                                var scope = _sp.CreateTenantAsyncScope(tenant, CorrelationId);
                                await using (scope)
                                {
                                    var scopedServiceProvider = scope.ServiceProvider;

                                    _logger.LogInformation("Migrate Tenant Database");
                                    // Migration is awaited before any seeder or command runs. If
                                    // it fails, they are skipped and the outer catch rethrows.
                                    await scopedServiceProvider.GetRequiredService<TApplicationDbContext>()
                                        .Database
                                        .MigrateAsync();
                                    _logger.LogInformation("Migrated Tenant Database");

                                    _logger.LogInformation("Seed Tenant Database");

                                    var dataSeeders = scopedServiceProvider.GetServices<IDataSeeder>();
                                    // Seeders run one after another in resolution order, and a
                                    // throwing seeder aborts the remaining seeders and all
                                    // commands.
                                    foreach(var dataSeeder in dataSeeders)
                                    {
                                        await dataSeeder.SeedAllAsync();
                                    }
                                    _logger.LogInformation("Seeded Tenant Database");
                                    IEnumerable<IInternalCommand> commands =
                                        scopedServiceProvider.GetServices<IEventMapper>()
                                        .Select(f => f.MapToInternalCommand(@event))
                                        .Where(f => f != null)
                                        .ToList();

                                    // V2 mappers are waited on synchronously and their command
                                    // sequences are flattened. Their commands are sent after those
                                    // of the first mapper group.
                                    var afterCommands = scopedServiceProvider.GetServices<IEventMapperV2>()
                                        .Select(f => f.MapToInternalCommandsAsync(@event).GetAwaiter().GetResult())
                                        .SelectMany(f => f)
                                        .ToList();

                                    commands = commands.Concat(afterCommands);

                                    foreach(var command in commands)
                                    {
                                        // A null can come only from a V2 mapper, because the first
                                        // group was already filtered; it is logged and skipped.
                                        if(command != null)
                                        {
                                            try
                                            {
                                                var mediator = scopedServiceProvider.GetRequiredService<IMediator>();
                                                var res = await mediator.Send(command);

                                                _logger.LogInformation(eventName + " commandtype:{commandtype} command:{command} res: {res}", command.GetType(), command, res);
                                                if(executeCommandsPolicy == EnumEventConsumerHandlerCommandsPolicy.FirstSuccess)
                                                {
                                                    // Returning here still disposes the scope through
                                                    // await using, and no later command is sent.
                                                    return;
                                                }
                                            }
                                            catch(System.Exception ex)
                                            {
                                                // A failed command is logged with the correlation id
                                                // and the loop moves on, so one bad command does not
                                                // fail the whole event.
                                                var exp = ex.GetExceptionDetails();
                                                _logger.LogWarning(
                                                    "CorrelationId:{CorrelationId}, EventConsumer:{EventConsumer}, Action:{Action}, Exception:{Exception} StackTrace:{StackTrace}",
                                                       CorrelationId,
                                                GetType().Name, nameof(Handle), exp, ex.StackTrace
                                                );
                                            }
                                        }
                                        else
                                        {
                                            _logger.LogWarning(eventName + " command is null  {event}", @event);
                                        }
                                    }
                                }
                            }
                            catch(System.Exception ex)
                            {
                                var exp = ex.GetExceptionDetails();
                                _logger.LogWarning(
                                    "CorrelationId:{CorrelationId}, GrpcService:{GrpcService}, Action:{Action}, tenantid:{tenantid} Exception:{Exception} StackTrace:{StackTrace}",
                                     CorrelationId,
                                    GetType().Name, nameof(Handle), @event.Id, exp, ex.StackTrace
                                );
                                // Rethrowing passes setup failures to the caller of Handle, unlike
                                // command failures, which are logged and swallowed.
                                throw;
                            }
                        }
                        else
                        {
                            _logger.LogWarning("TenantCreatedIntegrationEvent tenant is null  ${event}", @event);
                        }
                    }
                }
            }
            else
            {
                _logger.LogWarning("Invalid IntegrationEvent - EventId is missing - {@IntegrationEvent}", @event);
            }
        }
    }
}

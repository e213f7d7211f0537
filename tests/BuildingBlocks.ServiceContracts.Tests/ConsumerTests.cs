/*
 * Tests the two consumer base classes with MediatR. The commands and handlers defined here append
 * to a shared Ran list, and each test compares that list with an expected order. The first test
 * sends a CartPaid through a consumer under each commands policy. The second feeds tenant-created
 * events to a tenant consumer over a shared in-memory SQLite database, then checks migration,
 * seeding, the tenant-scope values and that a connection failure surfaces.
 */
using BuildingBlocks.Abstractions.CQRS.Commands;
using BuildingBlocks.Core;
using BuildingBlocks.Core.Event;
using BuildingBlocks.EFCore;
using BuildingBlocks.EventBus;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.LordezoTenants;
using BuildingBlocks.LordezoTenants.Models;
using BuildingBlocks.ServiceContracts.Consumers;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoTenants;
using BuildingBlocks.Web;
using MediatR;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;

namespace BuildingBlocks.ServiceContracts.Tests;

/// <summary>
/// Registered as a singleton, so every scope appends to the same list and the order across commands
/// is kept.
/// </summary>
public class Ran : List<string>;

public record ConsumeContext(IReadOnlyDictionary<string, object> Headers) : IEventConsumeContext;

public record CartPaid(string Cart) : IntegrationEvent;

public record MarkPaid(string Name) : ICommand<string>, IInternalCommand;

public record CountCarts : ICommand<string>, IInternalCommand;

public class ConsumerHandlers(Ran ran, IServiceProvider sp) : IRequestHandler<MarkPaid, string>, IRequestHandler<CountCarts, string>
{
    public Task<string> Handle(MarkPaid request, CancellationToken cancellationToken)
    {
        ran.Add(request.Name);
        // The name is recorded before the throw, so a refused command still shows in Ran, as
        // "fails" with no "after:" entry following it.
        return request.Name == "fails" ? throw new InvalidOperationException("refused") : Task.FromResult("paid " + request.Name);
    }

    public async Task<string> Handle(CountCarts request, CancellationToken cancellationToken)
    {
        // The injected provider belongs to the scope the handler runs in, so the tenant and
        // correlation id read here are that scope's; the test expects acme and corr-1.
        var context = sp.GetRequiredService<ContextService>();
        var tenant = (ApplicationTenantInfo)context.Get(TenantScopeExtensions.TenantKey);
        ran.Add($"{tenant.Identifier} {await sp.GetRequiredService<CartDb>().Orders.CountAsync(cancellationToken)} {context.Get(TenantScopeExtensions.CorrelationIdKey)}");
        return "counted";
    }
}

public class PaidMappers : IEventMapper, IEventMapperV2
{
    public IIntegrationEvent MapToIntegrationEvent(IDomainEvent @event) => null;
    public IInternalCommand MapToInternalCommand(IDomainEvent @event) => null;
    /// <summary>
    /// CartPaid maps here to a single MarkPaid("fails") and below to two more commands; the
    /// expected strings put "fails" ahead of both.
    /// </summary>
    public IInternalCommand MapToInternalCommand(IIntegrationEvent @event) => @event is CartPaid ? new MarkPaid("fails") : null;

    public Task<IEnumerable<IInternalCommand>> MapToInternalCommandsAsync(IIntegrationEvent @event) =>
        Task.FromResult<IEnumerable<IInternalCommand>>(@event switch
        {
            CartPaid p => [new MarkPaid(p.Cart + " first"), new MarkPaid(p.Cart + " second")],
            TenantCreatedIntegrationEvent => [new CountCarts()],
            _ => []
        });
}

public class PaidConsumer(IServiceProvider sp, Ran ran, EnumEventConsumerHandlerCommandsPolicy policy)
    : BaseIntegrationEventConsumerHandler<CartPaid>(NullLogger<BaseIntegrationEventConsumerHandler<CartPaid>>.Instance, sp)
{
    /// <summary>
    /// Taken from the constructor, so one consumer class runs under each policy the theory
    /// supplies.
    /// </summary>
    protected override EnumEventConsumerHandlerCommandsPolicy executeCommandsPolicy => policy;

    protected override Task AfterExecutingCommandAsync(CartPaid @event, IInternalCommand command, object res)
    {
        ran.Add("after: " + res);
        return Task.CompletedTask;
    }
}

public class CartSeeder(CartDb db) : IDataSeeder
{
    public int Order => 1;

    public async Task SeedAllAsync(CancellationToken cancellationToken = default)
    {
        db.Orders.Add(new CartOrder { Id = Guid.NewGuid(), Customer = "seeded" });
        await db.SaveChangesAsync(cancellationToken);
    }
}

public class TenantsService(ApplicationTenantInfo tenant) : ILordezoTenantsService
{
    public Task<ApplicationTenantInfo> TryGetAsync(string id) => Task.FromResult(id == tenant.Id ? tenant : null);
}

public class CartTenantConsumer(ILordezoTenantsService tenants, IServiceProvider sp)
    : BaseTenantCreatedConsumerHandler<CartDb>(tenants, NullLogger<BaseTenantCreatedConsumerHandler<CartDb>>.Instance, sp);

public class ConsumerTests
{
    private static ServiceProvider Services(Action<IServiceCollection> more = null)
    {
        var services = new ServiceCollection().AddSingleton<Ran>().AddScoped<ContextService>()
            .AddScoped<IEventMapper, PaidMappers>().AddScoped<IEventMapperV2, PaidMappers>()
            .AddMediatR(cfg => cfg.RegisterServicesFromAssemblyContaining<ConsumerTests>());
        more?.Invoke(services);
        return services.BuildServiceProvider();
    }

    /// <summary>
    /// Under None, all three commands run and the failure is passed over; under FirstSuccess,
    /// nothing runs after "c9 first", the first command that succeeds.
    /// </summary>
    [Theory]
    [InlineData(EnumEventConsumerHandlerCommandsPolicy.None, "fails,c9 first,after: paid c9 first,c9 second,after: paid c9 second")]
    [InlineData(EnumEventConsumerHandlerCommandsPolicy.FirstSuccess, "fails,c9 first,after: paid c9 first")]
    public async Task Integration_event_commands_are_sent_in_turn_under_the_policy(EnumEventConsumerHandlerCommandsPolicy policy, string expected)
    {
        await using var sp = Services();
        var ran = sp.GetRequiredService<Ran>();
        await using var scope = sp.CreateAsyncScope();

        await new PaidConsumer(scope.ServiceProvider, ran, policy).Handle(new CartPaid("c9"), new ConsumeContext(new Dictionary<string, object>()));

        Assert.Equal(expected, string.Join(",", ran));
    }

    [Fact]
    public async Task Tenant_created_migrates_and_seeds_the_tenant_database_then_runs_its_commands_in_the_tenant_scope()
    {
        // A named shared-cache in-memory SQLite database lives only while a connection to it stays
        // open; keepAlive holds it open for the consumer's connections and for the history query
        // below.
        const string connectionString = "Data Source=acme-tenant;Mode=Memory;Cache=Shared";
        using var keepAlive = new SqliteConnection(connectionString);
        keepAlive.Open();
        var tenant = new ApplicationTenantInfo { Id = "t1", Identifier = "acme", ConnectionString = connectionString };
        // Each CartDb uses the connection string of the tenant in its scope's ContextService, or a
        // private in-memory database outside a tenant scope; ignoring the pending-model-changes
        // warning keeps it from stopping the migration.
        await using var sp = Services(s => s
            .AddScoped<BuildingBlocks.Web.ICurrentTenantAndUserProvider, TestUser>().AddScoped<IDataSeeder, CartSeeder>()
            .AddDbContext<CartDb>((p, o) => o.UseSqlite(((ApplicationTenantInfo)p.GetRequiredService<ContextService>()
                    .Get(TenantScopeExtensions.TenantKey))?.ConnectionString ?? "Data Source=:memory:")
                .ConfigureWarnings(w => w.Ignore(RelationalEventId.PendingModelChangesWarning))));
        var consumer = new CartTenantConsumer(new TenantsService(tenant), sp);
        var headers = new Dictionary<string, object> { ["CorrelationId"] = "corr-1" };

        await consumer.Handle(new TenantCreatedIntegrationEvent("t1", "acme", "Acme", null, null, null, null), new ConsumeContext(headers));
        // TenantsService returns null for t2, and the assertion below expects nothing recorded for
        // zeta.
        await consumer.Handle(new TenantCreatedIntegrationEvent("t2", "zeta", "Zeta", null, null, null, null), new ConsumeContext(headers));

        // "acme 1 corr-1" is the tenant identifier, the one order CartSeeder added and the
        // correlation id from the headers.
        Assert.Equal(["acme 1 corr-1"], sp.GetRequiredService<Ran>());
        using var history = new SqliteCommand("select MigrationId from __EFMigrationsHistory", keepAlive);
        Assert.Equal("20250101000000_Carts", history.ExecuteScalar());

        // The data source points into a directory the test never creates, and the test expects the
        // resulting SqliteException to reach the caller.
        var unreachable = new ApplicationTenantInfo { Id = "t3", Identifier = "gone", ConnectionString = "Data Source=no-such-dir/gone.db" };
        await Assert.ThrowsAsync<SqliteException>(() => new CartTenantConsumer(new TenantsService(unreachable), sp)
            .Handle(new TenantCreatedIntegrationEvent("t3", "gone", "Gone", null, null, null, null), new ConsumeContext(headers)));
    }
}

/*
 * Runs commands and a query through a MediatR pipeline built on a web host. Logging, an EF
 * transaction, audit recording, request lookups and response lookups wrap handlers that work on
 * CartDb over in-memory SQLite. Each Send gets a fresh service scope, so one CartDb and one
 * ContextService serve the behaviors and the handler of that request. The dispatcher is a
 * singleton that records every dispatched event across requests. Assertions read committed rows
 * back in another scope, along with the audit events the dispatcher received and the log lines
 * ListLoggerProvider collected.
 */
using System.Text.Json;
using BuildingBlocks.Abstractions.CQRS.Commands;
using BuildingBlocks.Abstractions.CQRS.Events.Internal;
using BuildingBlocks.Abstractions.Persistence;
using BuildingBlocks.Core;
using BuildingBlocks.Core.Event;
using BuildingBlocks.Core.Model;
using BuildingBlocks.Core.Persistence.EfCore;
using BuildingBlocks.EFCore;
using BuildingBlocks.LordezoTenants.Models;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using BuildingBlocks.ServiceContracts.CQRSHelpers;
using BuildingBlocks.ServiceContracts.CQRSHelpers.Behaviors;
using BuildingBlocks.ServiceContracts.IntegrationEvents.AuditService.AuditLog;
using BuildingBlocks.Web;
using MediatR;
using Microsoft.AspNetCore.Builder;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BuildingBlocks.ServiceContracts.Tests;

/// <summary>
/// Note is marked IgnoreAuditCreation, so a change to Note alone gives no audit entry for the
/// order, as Audit_leaves_out_entries_without_recorded_changes expects.
/// </summary>
public record CartOrder : Aggregate<Guid>
{
    public string Customer { get; set; }
    [IgnoreAuditCreation] public string Note { get; set; }
    public List<CartLine> Lines { get; set; } = new();
}

public class CartLine
{
    public Guid Id { get; set; }
    /// <summary>
    /// CartOrderId ties each line to its order; the audit test expects lines to be grouped under
    /// the order it names.
    /// </summary>
    public Guid CartOrderId { get; set; }
    public CartOrder CartOrder { get; set; }
    public string Product { get; set; }
    public double Price { get; set; }
}

/// <summary>
/// Takes the tenant and user provider that EfDbContextBase needs; TestUser supplies it, and it
/// resolves to user u1 in the audit assertions.
/// </summary>
public class CartDb(DbContextOptions<CartDb> options, ICurrentTenantAndUserProvider user) : EfDbContextBase(options, user)
{
    public DbSet<CartOrder> Orders => Set<CartOrder>();
}

/// <summary> The one migration of CartDb, for the tenant consumer, which migrates. </summary>
[DbContext(typeof(CartDb)), Migration("20250101000000_Carts")]
public class CartsMigration : Migration
{
    protected override void Up(MigrationBuilder b)
    {
        // The Orders table carries CreatedBy, CreatedAt and TenantId next to the order's own
        // columns; lines go into a CartLine table keyed by Id.
        b.CreateTable("Orders", c => new
        {
            Id = c.Column<Guid>(), CreatedBy = c.Column<string>(nullable: true), CreatedAt = c.Column<DateTime>(),
            TenantId = c.Column<string>(nullable: true), Customer = c.Column<string>(nullable: true), Note = c.Column<string>(nullable: true)
        }, constraints: t => t.PrimaryKey("PK_Orders", x => x.Id));
        b.CreateTable("CartLine", c => new
        {
            Id = c.Column<Guid>(), CartOrderId = c.Column<Guid>(), Product = c.Column<string>(nullable: true), Price = c.Column<double>()
        }, constraints: t => t.PrimaryKey("PK_CartLine", x => x.Id));
    }
}

/// <summary> The host's tenant and user: the tenant of the scope's ContextService, else "main". </summary>
public class TestUser(ContextService context) : ICurrentTenantAndUserProvider
{
    /// <summary>
    /// Nothing is set in the scope's ContextService in these tests, so the fallbacks apply, and the
    /// audit assertion checks for u1.
    /// </summary>
    public string GetCurrentUserId() => context.Get(TenantScopeExtensions.UserIdKey) as string ?? "u1";
    public string GetCurrentUserName() => context.Get(TenantScopeExtensions.UserNameKey) as string ?? "Una";
    public string GetCurrentTenantIdentifier() => (context.Get(TenantScopeExtensions.TenantKey) as ApplicationTenantInfo)?.Identifier ?? "main";
}

public class RecordingDispatcher : IEventDispatcher
{
    public List<IDomainEvent> Sent { get; } = new();
    public Exception Fail { get; set; }

    /// <summary>
    /// Events are recorded before Fail is looked at, so a failing dispatch still leaves them in
    /// Sent.
    /// </summary>
    public Task SendAsync(IDomainEvent[] events, Type type = null, CancellationToken cancellationToken = default)
    {
        Sent.AddRange(events);
        return Fail == null ? Task.CompletedTask : Task.FromException(Fail);
    }
}

/// <summary>
/// Callers leave CustomerName unset; CustomerLookup fills it before the handler runs.
/// </summary>
public record CreateCart(string CustomerId, double Price, params string[] Products) : ICommand<CartDto>
{
    public string CustomerName { get; set; }
}

public record RepriceCarts(double Price, string Note) : ICommand<string>;

public record IsInTransaction : IRequest<string>;

public class CartDto
{
    public Guid Id { get; set; }
    public string Label { get; set; }
}

public class CartHandlers(CartDb db) : IRequestHandler<CreateCart, CartDto>, IRequestHandler<RepriceCarts, string>,
    IRequestHandler<IsInTransaction, string>
{
    /// <summary>
    /// The order is only added to the context. The stored order shows up afterwards even though the
    /// handler never calls SaveChanges, so saving falls to the pipeline.
    /// </summary>
    public Task<CartDto> Handle(CreateCart request, CancellationToken cancellationToken)
    {
        var order = new CartOrder
        {
            Id = Guid.NewGuid(), Customer = request.CustomerName,
            Lines = request.Products.Select(p => new CartLine { Id = Guid.NewGuid(), Product = p, Price = request.Price }).ToList()
        };
        db.Orders.Add(order);
        return Task.FromResult(new CartDto { Id = order.Id, Label = order.Customer });
    }

    public async Task<string> Handle(RepriceCarts request, CancellationToken cancellationToken)
    {
        // Include loads the lines, so their price changes are tracked along with the order.
        foreach (var order in await db.Orders.Include(o => o.Lines).ToListAsync(cancellationToken))
        {
            // A null Note keeps the stored value, so only line prices change.
            order.Note = request.Note ?? order.Note;
            order.Lines.ForEach(l => l.Price = request.Price);
        }

        return "done";
    }

    /// <summary>
    /// Reports whether a transaction is open while the handler runs.
    /// </summary>
    public Task<string> Handle(IsInTransaction request, CancellationToken cancellationToken) =>
        Task.FromResult((db.Database.CurrentTransaction != null).ToString());
}

public class CustomerLookup : IEfLookupRequest<CreateCart>
{
    /// <summary> Returns a new request rather than changing the one it is given. </summary>
    public Task<CreateCart> RequestHandle(CreateCart request, CancellationToken cancellationToken = default) =>
        Task.FromResult(request with { CustomerName = "Customer " + request.CustomerId });
}

/// <summary>
/// Passes the request on unchanged; the registration test expects it registered once under
/// ILookupRequest&lt;CreateCart&gt;.
/// </summary>
public class PlainCartLookup : ILookupRequest<CreateCart>
{
    public Task<CreateCart> RequestHandle(CreateCart request, CancellationToken cancellationToken = default) => Task.FromResult(request);
}

public class CartLabelLookup : ILookupResponse<CreateCart, CartDto>
{
    public Task<CartDto> Handle(CreateCart request, CartDto response, CancellationToken cancellationToken = default)
    {
        // Runs after the handler and turns "Customer c7" into "Customer c7 (2 lines)".
        response.Label += $" ({request.Products.Length} lines)";
        return Task.FromResult(response);
    }
}

public class ListLoggerProvider(List<string> lines) : ILoggerProvider, ILogger
{
    public ILogger CreateLogger(string categoryName) => this;
    public IDisposable BeginScope<TState>(TState state) => null;
    public bool IsEnabled(LogLevel logLevel) => true;
    public void Log<TState>(LogLevel level, EventId id, TState state, Exception ex, Func<TState, Exception, string> formatter)
    {
        // Every logger this provider hands out writes to the same list, so additions are locked in
        // case logging happens on more than one thread.
        lock (lines) lines.Add(formatter(state, ex));
    }
    public void Dispose() { }
}

public class PipelineTests : IAsyncLifetime
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly RecordingDispatcher _dispatcher = new();
    private readonly List<string> _log = new();
    private readonly IServiceProvider _sp;

    public PipelineTests()
    {
        // Opened before the host is built and kept open until DisposeAsync, so every scope's
        // CartDb sees the same in-memory database.
        _connection.Open();
        var builder = WebApplication.CreateBuilder();
        // Registers the lookup classes of this assembly.
        builder.AddCustomLookupRequest(typeof(PipelineTests).Assembly);
        var services = builder.Services;
        services.AddLogging(l => l.AddProvider(new ListLoggerProvider(_log)));
        // MediatR runs open behaviors in registration order with the first outermost: logging
        // wraps the transaction, which wraps auditing and the lookups around the handler.
        services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(PipelineTests).Assembly)
            .AddOpenBehavior(typeof(LoggingV2Behavior<,>)).AddOpenBehavior(typeof(EfTxV2Behavior<,>))
            .AddOpenBehavior(typeof(AuditRecordingBehavior<,>)).AddOpenBehavior(typeof(EfRequestLookupBehavior<,>))
            .AddOpenBehavior(typeof(ResponseLookupBehavior<,>)));
        services.AddDbContext<CartDb>(o => o.UseSqlite(_connection));
        // The persistence interfaces resolve to the scope's CartDb, so the behaviors and the
        // handler share one change tracker.
        services.AddScoped<IDbContext>(sp => sp.GetRequiredService<CartDb>());
        services.AddScoped<IDbFacadeResolver>(sp => sp.GetRequiredService<CartDb>());
        services.AddScoped<IDomainEventContext>(sp => sp.GetRequiredService<CartDb>());
        services.AddScoped<ContextService>();
        services.AddScoped<ICurrentTenantAndUserProvider, TestUser>();
        // A single instance shared with the test, so the events dispatched from every scope land
        // in _dispatcher.Sent.
        services.AddSingleton<IEventDispatcher>(_dispatcher);
        _sp = builder.Build().Services;
    }

    public async Task InitializeAsync()
    {
        await using var scope = _sp.CreateAsyncScope();
        // EnsureCreated builds the schema from the model without running migrations.
        await scope.ServiceProvider.GetRequiredService<CartDb>().Database.EnsureCreatedAsync();
    }

    /// <summary>
    /// Disposing the connection closes it, which drops the in-memory database.
    /// </summary>
    public Task DisposeAsync() => _connection.DisposeAsync().AsTask();

    private async Task<T> SendAsync<T>(IRequest<T> request)
    {
        // A new scope per request gives each Send its own CartDb, as separate requests would have.
        await using var scope = _sp.CreateAsyncScope();
        return await scope.ServiceProvider.GetRequiredService<IMediator>().Send(request);
    }

    private async Task<List<CartOrder>> Stored()
    {
        await using var scope = _sp.CreateAsyncScope();
        // A separate no-tracking read shows only what was committed.
        return await scope.ServiceProvider.GetRequiredService<CartDb>().Orders.Include(o => o.Lines).AsNoTracking().ToListAsync();
    }

    private List<CreateAuditLogsDomainEvent> Audits() => _dispatcher.Sent.OfType<CreateAuditLogsDomainEvent>().ToList();

    /// <summary>
    /// Changes is a JSON array; the Key of each entry is returned in document order.
    /// </summary>
    private static List<string> ChangedKeys(CreateAuditLogsDomainEvent audit) =>
        JsonDocument.Parse(audit.Changes).RootElement.EnumerateArray().Select(e => e.GetProperty("Key").GetString()).ToList();

    [Fact]
    public async Task A_command_runs_through_logging_transaction_audit_and_lookups_and_its_events_are_dispatched()
    {
        // CustomerLookup sets the name from c7 before the handler, and CartLabelLookup adds the
        // line count after it.
        var result = await SendAsync(new CreateCart("c7", 4, "pen", "ink"));

        var order = Assert.Single(await Stored());
        Assert.Equal("Customer c7", order.Customer);
        Assert.Equal(2, order.Lines.Count);
        Assert.Equal("Customer c7 (2 lines)", result.Label);
        var audit = Assert.Single(Audits());
        Assert.Equal(("CartOrder", "Added", order.Id.ToString(), "u1"), (audit.ModelName, audit.Action, audit.RecordId, audit.UserId));
        // One audit event is expected for the new cart, its lines included, and it holds three
        // change entries.
        Assert.Equal(3, ChangedKeys(audit).Count);
        Assert.Contains("----- Begin Handling Request [CreateCart]", _log);
        Assert.Contains(_log, l => l.StartsWith("EfTxV2Behavior Open the transaction for"));
    }

    [Fact]
    public async Task A_query_passes_through_without_a_transaction()
    {
        // IsInTransaction is a plain IRequest rather than an ICommand: no transaction is open
        // while it runs, and no events go out.
        Assert.Equal("False", await SendAsync(new IsInTransaction()));
        Assert.Empty(_dispatcher.Sent);
    }

    [Fact]
    public async Task A_dispatch_failure_after_commit_surfaces_and_keeps_the_stored_data()
    {
        _dispatcher.Fail = new TimeoutException("bus down");

        // The failure reaches the caller, yet the cart stays stored, so dispatch runs after the
        // commit.
        await Assert.ThrowsAsync<TimeoutException>(() => SendAsync(new CreateCart("c1", 1, "pen")));
        Assert.Single(await Stored());
    }

    [Fact]
    public async Task Audit_leaves_out_entries_without_recorded_changes()
    {
        await SendAsync(new CreateCart("c1", 1, "pen", "ink"));
        // Clearing drops the first command's events, so only the reprice is inspected.
        _dispatcher.Sent.Clear();

        // Only the ignored Note changes on the order, so the single audit event lists just the two
        // line ids.
        await SendAsync(new RepriceCarts(2, "only an ignored property of the order changes"));

        var audit = Assert.Single(Audits());
        Assert.Equal((await Stored())[0].Lines.Select(l => l.Id.ToString()).Order(), ChangedKeys(audit).Order());
    }

    [Fact]
    public async Task Audit_puts_each_line_under_the_order_its_foreign_key_names()
    {
        await SendAsync(new CreateCart("c1", 1, "pen", "ink"));
        await SendAsync(new CreateCart("c2", 1, "cup", "mug"));
        _dispatcher.Sent.Clear();

        // A null Note leaves both orders unchanged apart from their lines. Each audit event's
        // RecordId names an order, and its keys must be exactly that order's line ids.
        await SendAsync(new RepriceCarts(3, null));

        var lines = (await Stored()).ToDictionary(o => o.Id.ToString(), o => o.Lines.Select(l => l.Id.ToString()).Order());
        Assert.Equal(2, Audits().Count);
        Assert.All(Audits(), a => Assert.Equal(lines[a.RecordId], ChangedKeys(a).Order()));
    }

    [Fact]
    public void AddCustomLookupRequest_without_assemblies_registers_the_calling_service_lookups_and_the_audit_mapper()
    {
        var builder = WebApplication.CreateBuilder();

        // With no assemblies given, the calling assembly, here the test assembly, is scanned.
        builder.AddCustomLookupRequest();

        var services = builder.Services;
        Assert.Single(services, d => d.ServiceType == typeof(IEfLookupRequest<CreateCart>) && d.ImplementationType == typeof(CustomerLookup));
        Assert.Single(services, d => d.ServiceType == typeof(ILookupRequest<CreateCart>));
        Assert.Single(services, d => d.ServiceType == typeof(ILookupResponse<CreateCart, CartDto>));
        // The registrations must include an IEventMapper whose implementation is named
        // EventMapperAuditLogs.
        Assert.Contains(services, d => d.ServiceType == typeof(IEventMapper) && d.ImplementationType?.Name == "EventMapperAuditLogs");
    }
}

using BuildingBlocks;
using BuildingBlocks.Abstractions.CQRS.Events.Internal;
using BuildingBlocks.Abstractions.Persistence;
using BuildingBlocks.Core;
using BuildingBlocks.EFCore;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.LordezoTenants.Models;
using BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;
using BuildingBlocks.ServiceContracts.CQRSHelpers;
using BuildingBlocks.ServiceContracts.CQRSHelpers.Behaviors;
using BuildingBlocks.ServiceContracts.EfHelpers;
using BuildingBlocks.ServiceContracts.ExtensionsHelpers;
using BuildingBlocks.ServiceContracts.FakeData;
using BuildingBlocks.ServiceContracts.MapperExtensions;
using BuildingBlocks.ServiceContracts.NewtonsoftJsonConverters;
using BuildingBlocks.StructureDemo;
using BuildingBlocks.Web;
using Example;
using Mapster;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using Stubs;

var builder = WebApplication.CreateBuilder(args);
var services = builder.Services;
var stubs = typeof(InMemoryEventBus).Assembly;

// The order database: in a tenant scope the tenant's, else the configured one.
services.AddScoped<ContextService>();
services.AddDbContext<OrdersDbContext>((sp, options) => options.UseSqlite(
    (sp.GetRequiredService<ContextService>().Get(TenantScopeExtensions.TenantKey) as ApplicationTenantInfo)?.ConnectionString
    ?? builder.Configuration.GetConnectionString("Orders")));
services.AddScoped<IDbContext>(sp => sp.GetRequiredService<OrdersDbContext>());
services.AddScoped<IDbFacadeResolver>(sp => sp.GetRequiredService<OrdersDbContext>());
services.AddScoped<IDomainEventContext>(sp => sp.GetRequiredService<OrdersDbContext>());
services.AddScoped<AppDbContextBase>(sp => sp.GetRequiredService<OrdersDbContext>());

// MediatR with the library's behaviours in order; the lookups and the audit event mapper.
builder.AddCustomLookupRequest(typeof(Program).Assembly);
services.AddMediatR(cfg => cfg.RegisterServicesFromAssemblyContaining<Program>()
    .AddOpenBehavior(typeof(LoggingV2Behavior<,>)).AddOpenBehavior(typeof(EfTxV2Behavior<,>))
    .AddOpenBehavior(typeof(AuditRecordingBehavior<,>)).AddOpenBehavior(typeof(EfRequestLookupBehavior<,>))
    .AddOpenBehavior(typeof(ResponseLookupBehavior<,>)));

// The consumers on the in-memory bus, their mapper, the seeder and the faker.
services.AddInMemoryEventBus(typeof(Program).Assembly, typeof(IntegrationEvent).Assembly);
services.AddScoped<IEventMapperV2, OrderEventMapper>();
services.AddCustomEntitiesSeeders(typeof(Program).Assembly);
services.AddCustomFakeData(typeof(Program).Assembly);

// Tenants and sign-in stand-ins; the module permission check.
services.AddConfigurationTenants();
services.AddHeaderSignIn();
services.AddAuthorization(o => o.AddPolicy(ModulePermissionRequirement.Policy, p => p.AddRequirements(new ModulePermissionRequirement())));
services.AddSingleton<IAuthorizationHandler, ModulePermissionHandler>();

// Controllers (with the library's structure controller) on Newtonsoft; the supplier stand-in and its client.
services.AddControllers().AddApplicationPart(typeof(GrpcStructureController).Assembly)
    .AddNewtonsoftJson(o => o.SerializerSettings.Converters.AddCustomNewtonsoftJsonConverters());
services.AddServices(stubs);
services.AddCustomCodeFirstGrpcClient<IPurchaseSupplierServiceV3, PurchaseSupplierServiceV3Client>("PurchaseSupplier");
TypeAdapterConfig.GlobalSettings.AddCustomMapping();

var app = builder.Build();
await using (var scope = app.Services.CreateAsyncScope())
    await scope.ServiceProvider.GetRequiredService<OrdersDbContext>().Database.MigrateAsync();

app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.MapGrpcServices(stubs);

// What a broker would deliver: the integration event of that EventName, its JSON body.
app.MapPost("/events/{eventName}", async (string eventName, HttpRequest request, InMemoryEventBus bus) =>
{
    using var reader = new StreamReader(request.Body);
    var correlationId = request.Headers["X-Correlation-Id"].FirstOrDefault() ?? Guid.NewGuid().ToString();
    return await bus.PublishAsync(eventName, await reader.ReadToEndAsync(), correlationId)
        ? Results.Ok(new { Delivered = eventName, CorrelationId = correlationId })
        : Results.NotFound(new { Error = $"No integration event is named {eventName}" });
});

// Each tenant's host domain, as its tenant scope holds it.
app.MapGet("/tenants/host-domains", async (HttpContext http) =>
{
    var domains = new List<object>();
    await foreach (var domain in http.RequestServices.DoForAllTenantsGroupAsync((scope, tenant) => Task.FromResult<object>(new
                   {
                       tenant.Identifier,
                       HostDomain = scope.ServiceProvider.GetRequiredService<ContextService>().Get(TenantScopeExtensions.TenantHostDomainKey)
                   })))
        domains.Add(domain);
    return domains;
});

// The supplier client: the stand-in's answer, with its status.
app.MapPost("/suppliers", async (CreateSupplierRequest supplier, IPurchaseSupplierServiceV3 client) =>
{
    var answer = await client.Create(supplier);
    return Results.Json(answer, statusCode: answer.Status);
});

app.Run();

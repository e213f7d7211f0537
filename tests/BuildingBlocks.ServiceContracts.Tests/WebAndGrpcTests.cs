/*
 * Tests gRPC and web contract helpers against real Kestrel hosts started by StartAsync on a free
 * loopback port. The supplier test hosts the gRPC service implementations from the Stubs assembly,
 * and calls them through a code-first client configured by name. The permission test reads
 * "Module.Entity.Action" strings from controller and action attributes, by reflection and over
 * HTTP. The last test checks that a MustSatisfyRequirementAuthorizationHandler returning false
 * fails a policy even when another handler grants it.
 */
using System.Net;
using System.Security.Claims;
using BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;
using BuildingBlocks.ServiceContracts.ExtensionsHelpers;
using BuildingBlocks.ServiceContracts.ModuleContract;
using BuildingBlocks.ServiceContracts.ModuleContract.Authorization;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Stubs;

namespace BuildingBlocks.ServiceContracts.Tests;

/// <summary>
/// Module "Sales" and entity "Order" form the first two parts of every permission from this
/// controller.
/// </summary>
[ModuleEntityApiController("Sales", "Order"), Route("api/v1/sales/order")]
public class PermissionTestController : ControllerBase
{
    [HttpGet("create"), ModuleEntityAction("Create")]
    public string Create() => HttpContext.GetModuleEntityApiControllerPermissionOrDefault();

    [HttpGet("list"), ModuleEntityAction("List")]
    public string List() => "";

    /// <summary>
    /// PermissionlessAction keeps Ping out of the permission lists asserted below.
    /// </summary>
    [HttpGet("ping"), ModuleEntityAction("Ping"), PermissionlessAction]
    public string Ping() => "";

    /// <summary>
    /// No action attribute here, yet the request expects "Sales.Order.Other", so the method name
    /// stands in for the action.
    /// </summary>
    [HttpGet("other")]
    public string Other() => HttpContext.GetModuleEntityApiControllerPermissionOrDefault();
}

public class WebAndGrpcTests
{
    /// <summary> Starts a Kestrel host on 127.0.0.1 with a free port and gives its address. </summary>
    internal static async Task<(WebApplication App, string Address)> StartAsync(HttpProtocols protocols,
        Action<IServiceCollection> services, Action<WebApplication> map)
    {
        var builder = WebApplication.CreateBuilder();
        // Port 0 lets the OS pick a free port, and the protocol is fixed because gRPC without TLS
        // needs HTTP/2 from the start.
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 0, l => l.Protocols = protocols));
        services(builder.Services);
        var app = builder.Build();
        map(app);
        await app.StartAsync();
        // The bound address is only known once the server has started, so it is read after
        // StartAsync.
        return (app, app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First());
    }

    [Fact]
    public async Task Supplier_client_creates_through_the_stand_in_and_gets_its_validation_errors()
    {
        var stubs = typeof(PurchaseSupplierServiceV3Stub).Assembly;
        // The services are registered and their gRPC endpoints mapped from the Stubs assembly.
        var (app, address) = await StartAsync(HttpProtocols.Http2, s => s.AddServices(stubs), a => a.MapGrpcServices(stubs));
        await using var _ = app;

        // The key's middle part must match the "PurchaseSupplier" name given to
        // AddCustomCodeFirstGrpcClient.
        var config = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string> { ["GrpcClient:PurchaseSupplier:Uri"] = address }).Build();
        using var sp = new ServiceCollection().AddSingleton<IConfiguration>(config)
            .AddCustomCodeFirstGrpcClient<IPurchaseSupplierServiceV3, PurchaseSupplierServiceV3Client>("PurchaseSupplier")
            .BuildServiceProvider();
        using var scope = sp.CreateScope();
        var client = scope.ServiceProvider.GetRequiredService<IPurchaseSupplierServiceV3>();

        var created = await client.Create(new CreateSupplierRequest { SupplierCode = "S-1", SupplierName = "Acme", CreditLimit = 12.5m });
        Assert.Equal(200, created.Status);
        // CreditLimit goes in as decimal 12.5 and returns as float 12.5, which float holds
        // exactly.
        Assert.Equal(("S-1", "Acme", 12.5f), (created.Data.SupplierCode, created.Data.SupplierName, created.Data.CreditLimit));
        // Record equality with the host's store entry shows the stub saved the same data it
        // returned.
        Assert.Equal(app.Services.GetRequiredService<PurchaseSupplierStore>().Suppliers[created.Data.Id], created.Data);

        // A whitespace-only code is refused with status 400 and no data, and only SupplierCode is
        // reported because the name is valid.
        var refused = await client.Create(new CreateSupplierRequest { SupplierCode = " ", SupplierName = "Acme" });
        Assert.Equal(400, refused.Status);
        Assert.Null(refused.Data);
        Assert.Equal(["SupplierCode"], refused.Errors.Keys);
    }

    [Fact]
    public async Task Module_permissions_come_from_the_controller_and_action_attributes()
    {
        var type = typeof(PermissionTestController);
        // Only actions that have a ModuleEntityAction and no PermissionlessAction are listed, so
        // Ping and Other are absent.
        Assert.Equal(["Sales.Order.Create", "Sales.Order.List"], type.GetModuleEntityApiControllerPermissions());
        Assert.Equal("Sales.Order.List", type.GetModuleEntityApiControllerPermission(nameof(PermissionTestController.List)));
        Assert.Equal(["Sales.Order.Create", "Sales.Order.List"], type.Assembly.GetAllModuleEntityApiControllerPermissions());

        // HTTP/1 suits the plain HttpClient; AddApplicationPart lets MVC find the controller in
        // this test assembly.
        var (app, address) = await StartAsync(HttpProtocols.Http1,
            s => s.AddControllers().AddApplicationPart(type.Assembly), a => a.MapControllers());
        await using var _ = app;
        using var http = new HttpClient { BaseAddress = new Uri(address) };
        Assert.Equal("Sales.Order.Create", await http.GetStringAsync("api/v1/sales/order/create"));
        Assert.Equal("Sales.Order.Other", await http.GetStringAsync("api/v1/sales/order/other"));
    }

    private record PermissionRequirement(string Permission) : IAuthorizationRequirement;

    /// <summary>
    /// Always succeeds, so the test can show that this success does not override a failing
    /// must-satisfy handler.
    /// </summary>
    private class GrantAll : AuthorizationHandler<PermissionRequirement>
    {
        protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, PermissionRequirement requirement)
        {
            context.Succeed(requirement);
            return Task.CompletedTask;
        }
    }

    private class UserHoldsPermission : MustSatisfyRequirementAuthorizationHandler<PermissionRequirement>
    {
        protected override Task<bool> IsAuthorized(AuthorizationHandlerContext context, PermissionRequirement requirement) =>
            Task.FromResult(context.User.HasClaim("permission", requirement.Permission));
    }

    /// <summary>
    /// The expected results show this handler leaves a null resource alone and fails the policy
    /// only for a string other than "open".
    /// </summary>
    private class ResourceIsOpen : MustSatisfyRequirementAuthorizationHandler<PermissionRequirement, string>
    {
        protected override Task<bool> IsAuthorized(AuthorizationHandlerContext context, PermissionRequirement requirement, string resource) =>
            Task.FromResult(resource == "open");
    }

    [Fact]
    public async Task A_false_must_satisfy_check_fails_the_service_authorize_policy_though_another_handler_grants()
    {
        using var sp = new ServiceCollection().AddLogging()
            .AddAuthorization(o => o.AddPolicy("orders", p => p.AddRequirements(new PermissionRequirement("Sales.Order.Create"))))
            .AddSingleton<IAuthorizationHandler, GrantAll>()
            .AddSingleton<IAuthorizationHandler, UserHoldsPermission>()
            .AddSingleton<IAuthorizationHandler, ResourceIsOpen>()
            .BuildServiceProvider();
        // The attribute names the "orders" policy, which is resolved through the registered policy
        // provider.
        var policy = await AuthorizationPolicy.CombineAsync(sp.GetRequiredService<IAuthorizationPolicyProvider>(),
            [new ServiceAuthorizeAttribute("orders")]);
        var authz = sp.GetRequiredService<IAuthorizationService>();
        var holder = new ClaimsPrincipal(new ClaimsIdentity([new Claim("permission", "Sales.Order.Create")], "test"));

        // A user without the claim fails even though GrantAll succeeds for the same requirement.
        Assert.False((await authz.AuthorizeAsync(new ClaimsPrincipal(new ClaimsIdentity()), null, policy!)).Succeeded);
        Assert.True((await authz.AuthorizeAsync(holder, null, policy!)).Succeeded);
        Assert.True((await authz.AuthorizeAsync(holder, "open", policy!)).Succeeded);
        // The holder has the claim, but the "closed" resource fails ResourceIsOpen, which is
        // enough to fail the whole policy.
        Assert.False((await authz.AuthorizeAsync(holder, "closed", policy!)).Succeeded);
    }
}

/*
 * Tests the tenant helpers. One test checks how host domains are built from a tenant identifier
 * and the configured default domain. The other checks that DoForAllTenantsGroupAsync runs a
 * callback once per tenant, in a scope seeded with that tenant. Services builds a fresh provider
 * per call from in-memory settings, always with the fixed tenant list a, b, c from GroupTenants,
 * so expected results depend only on the settings passed in.
 */
using App.Grpc.Protobuf.Common.v1.DTO;
using BuildingBlocks.LordezoTenants.Models;
using BuildingBlocks.ServiceContracts.ExtensionsHelpers;
using BuildingBlocks.Tenants;
using BuildingBlocks.Web;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.ServiceContracts.Tests;

/// <summary>
/// Stub tenant source that returns one tenant per identifier, with Id and Identifier both set to
/// it; asking for the selected tenant throws NotSupportedException, so any code path that needs it
/// fails the test.
/// </summary>
public class GroupTenants(params string[] identifiers) : ICurrentGroupTenants
{
    public Task<ApplicationTenantInfo> GetSelectedTenantAsync(CancellationToken cancellationToken = default) => throw new NotSupportedException();

    /// <summary>
    /// The request is ignored, and the tenants come back in the order the identifiers were given.
    /// </summary>
    public Task<IEnumerable<ApplicationTenantInfo>> GetAllTenantsAsync(CommonGetAllReqDto request = default, CancellationToken cancellationToken = default) =>
        Task.FromResult(identifiers.Select(i => new ApplicationTenantInfo { Id = i, Identifier = i }));
}

public class TenantTests
{
    /// <summary>
    /// ContextService and the tenant/user provider are scoped, so each scope created by the code
    /// under test gets its own copy that the tenant values can be written into.
    /// </summary>
    private static ServiceProvider Services(params (string Key, string Value)[] settings) => new ServiceCollection()
        .AddSingleton<IConfiguration>(new ConfigurationBuilder()
            .AddInMemoryCollection(settings.Select(s => new KeyValuePair<string, string>(s.Key, s.Value))).Build())
        .AddScoped<ContextService>().AddScoped<ICurrentTenantAndUserProvider, TestUser>()
        .AddSingleton<ICurrentGroupTenants>(new GroupTenants("a", "b", "c"))
        .BuildServiceProvider();

    [Fact]
    public async Task Host_domains_come_from_the_tenant_identifier_and_the_configured_default_domain()
    {
        // Both domain keys are set here, and the expected hosts all use the DefaultDomainName
        // value, whose __tenant__ part is replaced by the tenant and whose scheme and path are
        // dropped.
        await using var sp = Services(("DefaultDomainName", "https://__tenant__.shop.example.com/app"), ("AppOptions:DefaultDomain", "other.example"));
        // Only the AppOptions key is set here, with an http scheme, to exercise the fallback key.
        await using var fallback = Services(("AppOptions:DefaultDomain", "http://portal.example.org"));

        // The space in "acme corp" becomes an underscore before it replaces __tenant__.
        Assert.Equal("acme_corp.shop.example.com", sp.GetHostDomainByTenantIdentifier("acme corp"));
        // An identifier that already contains a dot is taken as a full host and returned
        // unchanged.
        Assert.Equal("x.custom.com", sp.GetHostDomainByTenantIdentifier("x.custom.com"));
        // With no tenant, "main" is used in place of an identifier.
        Assert.Equal("main.shop.example.com", CurrentTenantExtension2.GetTenantHostDomain(sp, null));
        Assert.Equal("zed.shop.example.com", CurrentTenantExtension2.GetTenantHostDomain(sp, new ApplicationTenantInfo { Identifier = "zed" }));
        Assert.Equal("main.portal.example.org", CurrentTenantExtension.GetTenantHostDomain(fallback));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task DoForAllTenantsGroupAsync_runs_once_per_tenant_in_a_scope_bound_to_it(bool parallel)
    {
        // No __tenant__ placeholder here, so the expected host is identifier + "." + domain, e.g.
        // "a.shop.example.com".
        await using var sp = Services(("DefaultDomainName", "shop.example.com"));
        var results = new List<string>();

        await foreach (var result in sp.DoForAllTenantsGroupAsync((scope, tenant) =>
                       {
                           var context = scope.ServiceProvider.GetRequiredService<ContextService>();
                           // The entry under TenantKey is expected to be an ApplicationTenantInfo,
                           // hence the cast.
                           var scoped = (ApplicationTenantInfo)context.Get(TenantScopeExtensions.TenantKey);
                           return Task.FromResult($"{scoped.Identifier}@{context.Get(TenantScopeExtensions.TenantHostDomainKey)} by {context.Get(TenantScopeExtensions.UserNameKey)}");
                       }, enableParallel: parallel))
            results.Add(result);

        // All three tenants report the same user name, so the user is not switched per tenant.
        string[] expected = ["a@a.shop.example.com by Una", "b@b.shop.example.com by Una", "c@c.shop.example.com by Una"];
        // Parallel runs give no ordering, so their results are sorted first; sequential runs must
        // follow the tenant order a, b, c.
        Assert.Equal(expected, parallel ? results.Order() : results);
        // A callback that throws for tenant "b" must surface to the enumerating caller as the same
        // InvalidOperationException in both modes.
        await Assert.ThrowsAsync<InvalidOperationException>(async () =>
        {
            await foreach (var _ in sp.DoForAllTenantsGroupAsync((_, tenant) =>
                               tenant.Identifier == "b" ? throw new InvalidOperationException() : Task.FromResult(tenant.Identifier), enableParallel: parallel)) { }
        });
    }
}

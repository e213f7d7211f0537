using BuildingBlocks.LordezoTenants.Models;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.Web;

public static class TenantScopeExtensions
{
    public const string TenantKey = nameof(ApplicationTenantInfo);
    public const string CorrelationIdKey = "CorrelationId";
    public const string TenantHostDomainKey = "TenantHostDomain";
    public const string UserNameKey = "UserName";
    public const string UserIdKey = "UserId";

    /// <summary>
    /// A new scope bound to the tenant: its ContextService, which the host registers scoped, holds
    /// the tenant and the given values under the keys above, so the services resolved in the scope
    /// (the DbContext, the current tenant and user) see that tenant. The caller disposes the scope.
    /// </summary>
    public static AsyncServiceScope CreateTenantAsyncScope(this IServiceProvider sp, ApplicationTenantInfo tenant,
        string correlationId = null, string tenantHostDomain = null, string userName = null, string userId = null)
    {
        var scope = sp.CreateAsyncScope();
        var context = scope.ServiceProvider.GetRequiredService<ContextService>();
        context.Set(TenantKey, tenant);
        context.Set(CorrelationIdKey, correlationId);
        context.Set(TenantHostDomainKey, tenantHostDomain);
        context.Set(UserNameKey, userName);
        context.Set(UserIdKey, userId);

        return scope;
    }
}

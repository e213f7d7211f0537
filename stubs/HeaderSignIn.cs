// Stands in for sign-in (the identity provider and its tokens): an ASP.NET authentication handler
// that signs in the user named by the request headers X-User-Id and X-User-Name, of the tenant in
// X-Tenant, holding the permissions listed in X-Permissions (comma-separated); and the
// ICurrentTenantAndUserProvider that gives, inside a scope made by CreateTenantAsyncScope, that
// scope's tenant and user, else those request headers.

using System.Security.Claims;
using System.Text.Encodings.Web;
using BuildingBlocks;
using BuildingBlocks.LordezoTenants.Models;
using BuildingBlocks.Web;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Stubs;

public class HeaderAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
    : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder)
{
    public const string SchemeName = "Headers", UserIdHeader = "X-User-Id", UserNameHeader = "X-User-Name",
        TenantHeader = "X-Tenant", PermissionsHeader = "X-Permissions", PermissionClaim = "permission";

    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        var userId = Request.Headers[UserIdHeader].ToString();
        if (userId == "")
            return Task.FromResult(AuthenticateResult.NoResult());

        var claims = new List<Claim>
        {
            new(ClaimTypes.NameIdentifier, userId), new(ClaimTypes.Name, Request.Headers[UserNameHeader].ToString()),
            new("tenant", Request.Headers[TenantHeader].ToString())
        };
        claims.AddRange(Request.Headers[PermissionsHeader].ToString()
            .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(p => new Claim(PermissionClaim, p)));
        var principal = new ClaimsPrincipal(new ClaimsIdentity(claims, SchemeName));
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(principal, SchemeName)));
    }
}

public class HeaderTenantAndUserProvider(ContextService context, IHttpContextAccessor http) : ICurrentTenantAndUserProvider
{
    private bool InTenantScope => context.Has(TenantScopeExtensions.TenantKey);

    private string Header(string name) => http.HttpContext?.Request.Headers[name].FirstOrDefault();

    public string GetCurrentUserId() =>
        InTenantScope ? context.Get(TenantScopeExtensions.UserIdKey) as string : Header(HeaderAuthenticationHandler.UserIdHeader);

    public string GetCurrentUserName() =>
        InTenantScope ? context.Get(TenantScopeExtensions.UserNameKey) as string : Header(HeaderAuthenticationHandler.UserNameHeader);

    public string GetCurrentTenantIdentifier() => InTenantScope
        ? (context.Get(TenantScopeExtensions.TenantKey) as ApplicationTenantInfo)?.Identifier
        : Header(HeaderAuthenticationHandler.TenantHeader);
}

public static class HeaderSignInExtensions
{
    /// <summary> Makes the header sign-in the default scheme and the provider the current tenant and user, scoped. </summary>
    public static IServiceCollection AddHeaderSignIn(this IServiceCollection services)
    {
        services.AddAuthentication(HeaderAuthenticationHandler.SchemeName)
            .AddScheme<AuthenticationSchemeOptions, HeaderAuthenticationHandler>(HeaderAuthenticationHandler.SchemeName, null);
        return services.AddHttpContextAccessor().AddScoped<ICurrentTenantAndUserProvider, HeaderTenantAndUserProvider>();
    }
}

/*
 * Finds the host domain for the current tenant: it reads the tenant identifier from the given
 * ICurrentTenantAndUserProvider, or from one resolved out of the service provider, and passes it
 * with the optional configuration to CurrentTenantExtension2.
 */
using BuildingBlocks.Web;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.ServiceContracts.ExtensionsHelpers;

public static class CurrentTenantExtension
{
    public static string GetTenantHostDomain(
        this IServiceProvider sp,
        ICurrentTenantAndUserProvider? currentTenant = null, IConfiguration? _configuration = null)
    {
        currentTenant ??= ServiceProviderServiceExtensions.GetRequiredService<ICurrentTenantAndUserProvider>(sp);
        var tenantIdentifier = currentTenant.GetCurrentTenantIdentifier();
        return CurrentTenantExtension2.GetHostDomainByTenantIdentifier(sp, tenantIdentifier, _configuration);
    }
}

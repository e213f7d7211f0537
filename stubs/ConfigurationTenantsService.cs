// Stands in for the tenants service (LordezoTenants) behind ILordezoTenantsService and
// ICurrentGroupTenants: the tenants (Id, Identifier, Name, ConnectionString) are read from the
// "Tenants" configuration section; the selected tenant is the one the current user's tenant names.

using App.Grpc.Protobuf.Common.v1.DTO;
using BuildingBlocks.LordezoTenants;
using BuildingBlocks.LordezoTenants.Models;
using BuildingBlocks.Tenants;
using BuildingBlocks.Web;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Stubs;

public class ConfigurationTenantsService(IConfiguration configuration, ICurrentTenantAndUserProvider current)
    : ILordezoTenantsService, ICurrentGroupTenants
{
    private List<ApplicationTenantInfo> Tenants => configuration.GetSection("Tenants").Get<List<ApplicationTenantInfo>>() ?? new();

    public Task<ApplicationTenantInfo> TryGetAsync(string id) => Task.FromResult(Tenants.FirstOrDefault(t => t.Id == id));

    public Task<ApplicationTenantInfo> GetSelectedTenantAsync(CancellationToken cancellationToken = default) =>
        Task.FromResult(Tenants.FirstOrDefault(t => t.Identifier == current.GetCurrentTenantIdentifier()));

    public Task<IEnumerable<ApplicationTenantInfo>> GetAllTenantsAsync(CommonGetAllReqDto request = default,
        CancellationToken cancellationToken = default) => Task.FromResult<IEnumerable<ApplicationTenantInfo>>(Tenants);

}

public static class ConfigurationTenantsExtensions
{
    /// <summary> Registers the stand-in, scoped, as ILordezoTenantsService and ICurrentGroupTenants. </summary>
    public static IServiceCollection AddConfigurationTenants(this IServiceCollection services)
    {
        services.AddScoped<ConfigurationTenantsService>();
        services.AddScoped<ILordezoTenantsService>(p => p.GetRequiredService<ConfigurationTenantsService>());
        return services.AddScoped<ICurrentGroupTenants>(p => p.GetRequiredService<ConfigurationTenantsService>());
    }
}

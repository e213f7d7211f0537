using BuildingBlocks.LordezoTenants.Models;

namespace BuildingBlocks.LordezoTenants;

/// <summary>
/// The tenants service; the host hands in the implementation.
/// </summary>
public interface ILordezoTenantsService
{
    /// <summary>
    /// The tenant with this id, or null when there is none.
    /// </summary>
    Task<ApplicationTenantInfo> TryGetAsync(string id);
}

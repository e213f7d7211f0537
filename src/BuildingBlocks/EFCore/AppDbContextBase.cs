using BuildingBlocks.Web;
using Microsoft.EntityFrameworkCore;

namespace BuildingBlocks.EFCore;

/// <summary>
/// Base of the services' DbContexts; it knows the tenant and user the context works for.
/// </summary>
public abstract class AppDbContextBase : DbContext
{
    protected AppDbContextBase(DbContextOptions options, ICurrentTenantAndUserProvider currentTenantAndUserProvider)
        : base(options)
    {
        CurrentTenantAndUserProvider = currentTenantAndUserProvider;
    }

    protected ICurrentTenantAndUserProvider CurrentTenantAndUserProvider { get; }
}

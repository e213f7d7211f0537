using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.EFCore;

public static class DataSeederExtensions
{
    /// <summary>
    /// Registers every concrete, non-generic IDataSeeder of the assemblies as a scoped IDataSeeder,
    /// so the seeders of one scope are single instances and a child seeder reads the items its
    /// parent stored.
    /// </summary>
    public static void AddCustomDataSeeders(this IServiceCollection services, params Assembly[] assemblies)
    {
        var seederTypes = assemblies.SelectMany(f => f.GetTypes())
            .Where(t => t is { IsClass: true, IsAbstract: false, IsGenericTypeDefinition: false } &&
                        typeof(IDataSeeder).IsAssignableFrom(t));

        foreach (var seederType in seederTypes)
        {
            services.AddScoped(typeof(IDataSeeder), seederType);
        }
    }
}

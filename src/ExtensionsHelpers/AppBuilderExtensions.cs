/*
 * Runs per-module setup found by reflection: in the given assemblies, each type marked with
 * ServiceEntityExtensionAttribute that has a public method named AddServices or MapGrpcServices
 * gets that method invoked, and both entry points return their argument so calls can be chained.
 */
using System.Reflection;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.ServiceContracts.ExtensionsHelpers;

public static class AppBuilderExtensions
{
    public static IServiceCollection AddServices(this IServiceCollection services, params Assembly[] assemblies)
    {
        // Invoke is given a null target and a single argument, so the found method must be static
        // and take exactly one parameter.
        assemblies.SelectMany(f => f.GetTypes())
            .Where(f => f.GetCustomAttribute<ServiceEntityExtensionAttribute>() != null &&
                        f.GetMethod("AddServices") != null).ToList()
            .ForEach(se => se.GetMethod("AddServices")?.Invoke(null, [services]));
        return services;
    }

    public static WebApplication MapGrpcServices(this WebApplication app, params Assembly[] assemblies)
    {
        assemblies.SelectMany(f => f.GetTypes())
            .Where(f => f.GetCustomAttribute<ServiceEntityExtensionAttribute>() != null &&
                        f.GetMethod("MapGrpcServices") != null).ToList()
            .ForEach(se => se.GetMethod("MapGrpcServices")?.Invoke(null, [app]));
        return app;
    }
}

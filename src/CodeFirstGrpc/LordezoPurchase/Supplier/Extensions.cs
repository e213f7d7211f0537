/*
 * Binds GrpcClientOptions for TService to the configuration section "GrpcClient:" plus the given
 * name, and registers TClient as the scoped implementation of TService. For the name "Supplier",
 * the URI comes from GrpcClient:Supplier:Uri.
 */
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;
public static class Extensions
{
    public static IServiceCollection AddCustomCodeFirstGrpcClient<TService,TClient>(this IServiceCollection services,string grpcClientName)
        where TService:class
        where TClient: CustomGrpcClientCodeFirstHelper<TService>,TService
    {
        services.AddOptions<GrpcClientOptions<TService>>()
            .BindConfiguration($"GrpcClient:{grpcClientName}");
        services.AddScoped<TService, TClient>();

        return services;
    }
}

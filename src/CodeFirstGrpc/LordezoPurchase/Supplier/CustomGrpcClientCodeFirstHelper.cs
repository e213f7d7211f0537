/*
 * Base for code-first gRPC clients that reads the service URI from typed options when constructed.
 * Each call opens a new channel to that URI, creates a protobuf-net proxy for TService, runs the
 * given action on it, and disposes the channel afterwards.
 */
using Grpc.Net.Client;
using Microsoft.Extensions.Options;
using ProtoBuf.Grpc.Client;

namespace BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;

public class CustomGrpcClientCodeFirstHelper<TService>(
    IServiceProvider sp,
    IOptions<GrpcClientOptions<TService>> options)
    where TService : class
{
    protected readonly IServiceProvider _sp = sp;
    protected readonly string _grpcClientUri = options.Value.Uri;


    /// <summary> execute service sending new channel </summary>
    protected async Task<TRes> GetGrpcServiceClient<TRes>(Func<TService, Task<TRes>> action)
    {
        using var channel = GrpcChannel.ForAddress(_grpcClientUri, new GrpcChannelOptions());
        var service = channel.CreateGrpcService<TService>();
        // Awaiting here keeps the channel open until the call completes. The using declaration
        // then disposes it.
        return await action.Invoke(service);
    }
}

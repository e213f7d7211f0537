/*
 * Client for IPurchaseSupplierServiceV3 that uses the helper base class. Create forwards the
 * request to a proxy built on a new channel and returns the remote call's result.
 */
using Grpc.Net.Client;
using Microsoft.Extensions.Options;
using ProtoBuf.Grpc;
using ProtoBuf.Grpc.Client;

namespace BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;

public class PurchaseSupplierServiceV3Client(
    IServiceProvider sp,
    IOptions<GrpcClientOptions<IPurchaseSupplierServiceV3>> options) : CustomGrpcClientCodeFirstHelper<IPurchaseSupplierServiceV3>(sp,options),
    IPurchaseSupplierServiceV3
{
    public Task<SupplierResDtoMessage> Create(CreateSupplierRequest rquest, CallContext context = default)
    {
        return GetGrpcServiceClient<SupplierResDtoMessage>(f => f.Create(rquest));
    }
}

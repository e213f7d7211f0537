/*
 * Adds no members. The type parameter gives each service its own separately bound options.
 */
using BuildingBlocks.GrpcClient;

namespace BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;

public class GrpcClientOptions<TService> : GrpcClientOptions
{
}

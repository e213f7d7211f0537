// Stands in for the purchase service (LordezoPurchase), the outside server that answers the library's
// code-first gRPC client of IPurchaseSupplierServiceV3. It validates the supplier it is sent, keeps it
// in memory and answers with the stored one. A host registers and maps it through the library's
// AddServices / MapGrpcServices (it is a [ServiceEntityExtension] type); the host serves it over HTTP/2.

using System.Collections.Concurrent;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;
using Mapster;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using ProtoBuf.Grpc;
using ProtoBuf.Grpc.Server;

namespace Stubs;

[ServiceEntityExtension]
public class PurchaseSupplierServiceV3Stub(PurchaseSupplierStore store) : IPurchaseSupplierServiceV3
{
    public Task<SupplierResDtoMessage> Create(CreateSupplierRequest rquest, CallContext context = default)
    {
        var errors = new Dictionary<string, string>();
        if (string.IsNullOrWhiteSpace(rquest.SupplierCode))
            errors[nameof(rquest.SupplierCode)] = "The supplier code is required.";
        if (string.IsNullOrWhiteSpace(rquest.SupplierName))
            errors[nameof(rquest.SupplierName)] = "The supplier name is required.";
        if (errors.Count > 0)
            return Task.FromResult(new SupplierResDtoMessage
                { Status = 400, Title = "One or more validation errors occurred.", Errors = errors });

        var supplier = rquest.Adapt<SupplierResponse>() with { Id = Guid.NewGuid().ToString() };
        store.Suppliers[supplier.Id] = supplier;
        return Task.FromResult(new SupplierResDtoMessage { Status = 200, Data = store.Suppliers[supplier.Id] });
    }

    public static void AddServices(IServiceCollection services)
    {
        services.AddCodeFirstGrpc();
        services.AddSingleton<PurchaseSupplierStore>();
    }

    public static void MapGrpcServices(WebApplication app) => app.MapGrpcService<PurchaseSupplierServiceV3Stub>();
}

/// <summary> The suppliers the stand-in has stored, by id. </summary>
public class PurchaseSupplierStore
{
    public ConcurrentDictionary<string, SupplierResponse> Suppliers { get; } = new();
}

/*
 * Code-first gRPC contract whose ServiceContract namespace and name form the service name. Create
 * takes a supplier request and returns a supplier DTO.
 */
using System.ServiceModel;
using ProtoBuf.Grpc;

namespace BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;

[ServiceContract(Namespace = "api.purchase.v3", Name = "PurchaseSupplierServiceV3")]
public interface IPurchaseSupplierServiceV3
{
	[OperationContract]
	Task<SupplierResDtoMessage> Create(
		CreateSupplierRequest rquest,
		CallContext context = default);
}

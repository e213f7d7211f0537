/*
 * Wraps a supplier result for gRPC transport, with Order values as protobuf field numbers. Status
 * and Title describe the result, Data holds the supplier, and Errors is encoded as key/value
 * entries.
 */
using System.Text.Json.Serialization;
using ProtoBuf;
using ProtoBuf.Grpc;

namespace BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;
using System.Runtime.Serialization;
using System.Collections.Generic;

[DataContract]
public record SupplierResDtoMessage
{
    [DataMember(Order = 1)] public int Status { get; set; }
    [DataMember(Order = 2)] public SupplierResponse? Data { get; set; }
    [DataMember(Order = 3)] public Dictionary<string, string>? Errors { get; set; }
    [DataMember(Order = 4)] public string? Title { get; set; }
}

/*
 * Generic asynchronous client contract for entity calls over protobuf messages: by id, by ids,
 * all, paged, add, update and delete. Each read comes in a full form, which returns the entity
 * message type parameters. It also has a Lookup form that returns the shared lookup DTOs for the
 * same request type. Add and update return one entity message, and delete returns an empty
 * response message. No method takes a cancellation token or call context.
 */
using BuildingBlocks.Core.Model;
using System.ServiceModel;
using ProtoBuf.Grpc;
using BuildingBlocks.ServiceContracts;
using App.Grpc.Protobuf.Common.v1.DTO;
using BuildingBlocks.ServiceContracts.LordezoGrpcProtos;

namespace BuildingBlocks.ServiceContracts.LordezoGrpcProtos;

public interface ILordezoGrpcProtoClient<
    TEntityResMessage,
    TListEntityResMessage,
    TPageEntityResMessage,
    TAddEntityReqMessage,
    TUpdateEntityReqMessage
    >
{
    Task<TEntityResMessage> GetByIdAsync(CommonActionByIdReqDto req);
    Task<CommonLookupResDtoMessage> LookupGetByIdAsync(CommonActionByIdReqDto req);
    Task<TListEntityResMessage> GetAllByIdsAsync(CommonActionByIdsReqDto req);
    Task<CommonLookupListResDtoMessage> LookupGetAllByIdsAsync(CommonActionByIdsReqDto req);
    Task<TListEntityResMessage> GetAllAsync(CommonGetAllReqDto req);
    Task<CommonLookupListResDtoMessage> LookupGetAllAsync(CommonGetAllReqDto req);
    Task<TPageEntityResMessage> GetPageAsync(CommonGetPageReqDto req);
    Task<CommonLookupPageResDtoMessage> LookupGetPageAsync(CommonGetPageReqDto req);
    Task<TEntityResMessage> AddAsync(TAddEntityReqMessage req);
    Task<TEntityResMessage> UpdateAsync(TUpdateEntityReqMessage req);
    Task<CommondEmptyResDtoMessage> DeleteAsync(CommonActionByIdReqDto req);
}

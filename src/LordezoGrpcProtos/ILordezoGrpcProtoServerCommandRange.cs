using App.Grpc.Protobuf.Common.v1.DTO;
using Grpc.Core;
using System.Threading.Tasks;

namespace BuildingBlocks.ServiceContracts.LordezoGrpcProtos
{
    /// <summary>
    /// Interducing Grpc BaseClasses on command Microsft service op Range with IList
    /// </summary>
    public interface ILordezoGrpcProtoServerCommandRange<TListEntityResMessage, TAddRangeReqMessage, TUpdateRangeReqMessage>
        where TListEntityResMessage : Google.Protobuf.IMessage
        where TAddRangeReqMessage : Google.Protobuf.IMessage
        where TUpdateRangeReqMessage : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Add new entities
        /// </summary>
        /// <param name="req"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        Task<TListEntityResMessage> AddRange(TAddRangeReqMessage req, ServerCallContext context);

        /// <summary>
        /// Update existing entities
        /// </summary>
        /// <param name="req"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        Task<TListEntityResMessage> UpdateRange(TUpdateRangeReqMessage req, ServerCallContext context);

        /// <summary>
        /// Delete entities by ids
        /// </summary>
        /// <param name="req"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        Task<CommondEmptyResDtoMessage> DeleteRange(CommonActionByIdsReqDto req, ServerCallContext context);
    }
}

using System;

namespace BuildingBlocks.ServiceContracts.Services;

/// <summary>
/// Maps entity/view models types to their corresponding Grpc service implementations.
/// Similar to GetEntityServiceFromKey for REST services, but for Grpc services.
/// </summary>
public interface IGrpcServiceEntityMapper
{
    /// <summary>
    /// Gets the Grpc service instance that handles the specified entity type.
    /// </summary>
    /// <param name="entityType">The entity type (extracted from ViewModels like HelpdeskTicketGetDetailsVm -> HelpdeskTicket)</param>
    /// <returns>The Grpc service instance that implements ILordezoGrpcProtoServer for the entity, or null if not found</returns>
    object GetGrpcServiceForEntityType(Type entityType);
}

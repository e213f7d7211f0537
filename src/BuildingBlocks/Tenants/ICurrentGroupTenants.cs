/*
 * Contract for getting the currently selected tenant or a sequence of tenants, both asynchronously
 * and cancellable.
 */
using App.Grpc.Protobuf.Common.v1.DTO;
using BuildingBlocks.LordezoTenants.Models;

namespace BuildingBlocks.Tenants;

public interface ICurrentGroupTenants
{
    Task<ApplicationTenantInfo> GetSelectedTenantAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// The request defaults to null, so implementations must handle a call with no request.
    /// </summary>
    Task<IEnumerable<ApplicationTenantInfo>> GetAllTenantsAsync(CommonGetAllReqDto? request = default, CancellationToken cancellationToken = default);
}

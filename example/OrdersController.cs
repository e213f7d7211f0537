using BuildingBlocks.ServiceContracts.ModuleContract;
using BuildingBlocks.ServiceContracts.ModuleContract.Authorization;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Stubs;

namespace Example;

/// <summary> Saves and lists orders; each action needs its module permission (Example.Order.Save, Example.Order.List). </summary>
[ApiController, ModuleEntityApiController(ModuleName, "Order"), Route("api/v1/example/order"), ServiceAuthorize(ModulePermissionRequirement.Policy)]
public class OrdersController(IMediator mediator) : ControllerBase
{
    /// <summary> The module of the permissions and of the structure scan: the assembly name starts with it. </summary>
    public const string ModuleName = "Example";

    [HttpPost, ModuleEntityAction("Save")]
    public Task<OrderDto> Save(SaveOrder command, CancellationToken cancellationToken) => mediator.Send(command, cancellationToken);

    [HttpGet, ModuleEntityAction("List")]
    public Task<List<OrderDto>> List(string filter, CancellationToken cancellationToken) => mediator.Send(new ListOrders(filter), cancellationToken);
}

public class ModulePermissionRequirement : IAuthorizationRequirement
{
    public const string Policy = "ModulePermission";
}

/// <summary> Grants a request when the signed-in user holds the permission of the action it reaches. </summary>
public class ModulePermissionHandler : MustSatisfyRequirementAuthorizationHandler<ModulePermissionRequirement>
{
    protected override Task<bool> IsAuthorized(AuthorizationHandlerContext context, ModulePermissionRequirement requirement) =>
        Task.FromResult(context.Resource is HttpContext http &&
                        context.User.HasClaim(HeaderAuthenticationHandler.PermissionClaim, http.GetModuleEntityApiControllerPermissionOrDefault()));
}

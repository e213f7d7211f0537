/*
 * Two base authorization handlers that turn one yes/no check into an authorization outcome. True
 * succeeds the requirement and false fails the whole context. One variant checks only the
 * requirement; the other also gets the resource being authorized. Subclasses implement only
 * IsAuthorized.
 */
using Microsoft.AspNetCore.Authorization;

namespace BuildingBlocks.ServiceContracts.ModuleContract.Authorization;

public abstract class MustSatisfyRequirementAuthorizationHandler<T> : AuthorizationHandler<T> where T : IAuthorizationRequirement
{
    protected override async Task HandleRequirementAsync(AuthorizationHandlerContext context, T requirement)
    {
        if (await IsAuthorized(context, requirement))
        {
            context.Succeed(requirement);
        }
        else
        {
            // In ASP.NET Core, Fail makes the overall authorization fail even if another handler
            // succeeds the same requirement.
            context.Fail();
        }
    }

    protected abstract Task<bool> IsAuthorized(AuthorizationHandlerContext context, T requirement);
}

public abstract class MustSatisfyRequirementAuthorizationHandler<T, TResource> : AuthorizationHandler<T, TResource> where T : IAuthorizationRequirement
{
    protected override async Task HandleRequirementAsync(AuthorizationHandlerContext context, T requirement, TResource resource)
    {
        if (await IsAuthorized(context, requirement, resource))
        {
            context.Succeed(requirement);
        }
        else
        {
            context.Fail();
        }
    }

    protected abstract Task<bool> IsAuthorized(AuthorizationHandlerContext context, T requirement, TResource resource);
}

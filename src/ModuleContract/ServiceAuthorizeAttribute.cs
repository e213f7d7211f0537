/*
 * An AuthorizeAttribute that can be applied several times to a class or method, each instance
 * optionally naming one policy.
 */
using Microsoft.AspNetCore.Authorization;

namespace BuildingBlocks.ServiceContracts.ModuleContract;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
public class ServiceAuthorizeAttribute : AuthorizeAttribute
{
    public ServiceAuthorizeAttribute()
    {
    }

    public ServiceAuthorizeAttribute(string policy) : base(policy)
    {
        Policy = policy;
    }
}

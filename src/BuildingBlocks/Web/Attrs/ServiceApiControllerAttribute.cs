namespace BuildingBlocks.Web.Attrs;

/// <summary>
/// Names the module a service's API controller belongs to; one per controller class.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class ServiceApiControllerAttribute : Attribute
{
    public ServiceApiControllerAttribute(string module) => Module = module;

    public string Module { get; }
}

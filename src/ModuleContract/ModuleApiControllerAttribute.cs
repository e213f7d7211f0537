/*
 * Names a controller's module through the base service attribute, defaulting to DEFAULT_MODULE
 * when no name is given.
 */
using BuildingBlocks.Web.Attrs;

namespace BuildingBlocks.ServiceContracts.ModuleContract;

public class ModuleApiControllerAttribute : ServiceApiControllerAttribute
{
    public ModuleApiControllerAttribute() : base("DEFAULT_MODULE")
    {
    }

    public ModuleApiControllerAttribute(string module) : base(module)
    {
    }
}

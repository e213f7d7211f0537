/*
 * Adds an entity name to the module controller attribute; the permission helpers join module and
 * entity into Module.Entity.Action strings.
 */
namespace BuildingBlocks.ServiceContracts.ModuleContract;

public class ModuleEntityApiControllerAttribute : ModuleApiControllerAttribute
{
    public ModuleEntityApiControllerAttribute(string module, string entity) : base(module)
    {
        Entity = entity;
    }

    public string Entity { get; }
}

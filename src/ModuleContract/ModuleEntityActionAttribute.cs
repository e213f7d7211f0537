/*
 * Defines a method-only attribute holding one read-only name, set when it is constructed.
 */
namespace BuildingBlocks.ServiceContracts.ModuleContract;

[AttributeUsage(AttributeTargets.Method)]
public class ModuleEntityActionAttribute : Attribute
{
    public ModuleEntityActionAttribute(string name) => Name = name;

    public string Name { get; }
}

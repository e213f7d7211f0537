/*
 * Marks a method so it is left out of generated module-entity permission lists.
 */
namespace BuildingBlocks.ServiceContracts.ModuleContract;

[AttributeUsage(AttributeTargets.Method)]
public class PermissionlessActionAttribute : Attribute
{
}

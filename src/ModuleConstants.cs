/*
 * Declares an empty public class in the service contracts namespace.
 */
namespace BuildingBlocks.ServiceContracts;

public class ModuleConstants
{
}

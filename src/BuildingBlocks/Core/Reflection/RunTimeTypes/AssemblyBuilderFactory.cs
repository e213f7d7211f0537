/*
 * Wraps AssemblyBuilder.DefineDynamicAssembly so callers can create a dynamic assembly with a
 * given name and access mode.
 */
using System.Reflection;
using System.Reflection.Emit;

namespace BuildingBlocks.Core.Reflection.RunTimeTypes;

public static class AssemblyBuilderFactory
{
    public static AssemblyBuilder DefineDynamicAssembly(AssemblyName name,
        AssemblyBuilderAccess access)
    {
        return AssemblyBuilder.DefineDynamicAssembly(name, access);
    }
}

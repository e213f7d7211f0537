/*
 * Builds a class at runtime from a property definition, then checks its settable properties, its
 * value equality and cache key, and the dynamic assembly factory.
 */
using System.Reflection;
using System.Reflection.Emit;
using BuildingBlocks.Core.Reflection.RunTimeTypes;

namespace BuildingBlocks.ServiceContracts.Tests;

public class RunTimeTypesTests
{
    [Fact]
    public void Class_definition_makes_a_settable_class_with_value_equality()
    {
        // The CloneWith methods return new definitions, which is why Default still has no
        // properties afterwards.
        var definition = DynamicClassDefinition.Default
            .CloneWithProperties(new Dictionary<string, Type> { ["Code"] = typeof(string), ["Qty"] = typeof(int) })
            .CloneWithGenerateDynamicClassCacheKey();
        var type = DynamicClassFactory.CreateType(definition.Properties, definition.CreateParameterCtor);
        object Make(string code)
        {
            var item = Activator.CreateInstance(type)!;
            type.GetProperty("Code")!.SetValue(item, code);
            type.GetProperty("Qty")!.SetValue(item, 2);
            return item;
        }

        Assert.Empty(DynamicClassDefinition.Default.Properties);
        Assert.True(definition.Parent.IsAssignableFrom(type));
        // Two instances with equal property values compare equal, so the generated type compares
        // by value.
        Assert.Equal(Make("A"), Make("A"));
        Assert.NotEqual(Make("A"), Make("B"));
        Assert.NotEqual(definition.DynamicClassCacheKey,
            DynamicClassFactory.GenerateKey(definition.Properties.Take(1), definition.CreateParameterCtor));
        Assert.NotNull(AssemblyBuilderFactory.DefineDynamicAssembly(new AssemblyName("RunTimeTypesTests"),
            AssemblyBuilderAccess.Run).DefineDynamicModule("Main"));
    }
}

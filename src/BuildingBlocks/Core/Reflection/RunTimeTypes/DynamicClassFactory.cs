namespace BuildingBlocks.Core.Reflection.RunTimeTypes;

/// <summary>
/// Creates classes at run time through System.Linq.Dynamic.Core: each has a public get/set
/// property per DynamicProperty, a public parameterless constructor (plus one taking every
/// property when createParameterCtor is set), and compares by property values, so it can serve
/// as a group-by key. The same properties give the same class.
/// </summary>
public static class DynamicClassFactory
{
    public static Type CreateType(IList<DynamicProperty> properties, bool createParameterCtor = true)
    {
        return System.Linq.Dynamic.Core.DynamicClassFactory.CreateType(
            properties.Cast<System.Linq.Dynamic.Core.DynamicProperty>().ToList(), createParameterCtor);
    }

    /// <summary>
    /// A text key naming each property with its type, in order, and whether the parameter
    /// constructor is made; equal keys describe the same class.
    /// </summary>
    public static string GenerateKey(IEnumerable<DynamicProperty> properties, bool createParameterCtor)
    {
        return string.Join("|", properties.Select(p => $"{p.Name}:{p.Type.FullName}")) +
               (createParameterCtor ? "|ctor" : "");
    }
}

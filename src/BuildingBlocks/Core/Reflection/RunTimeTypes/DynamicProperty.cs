namespace BuildingBlocks.Core.Reflection.RunTimeTypes;

/// <summary>
/// A property name and type for a class generated at run time.
/// </summary>
public class DynamicProperty(string name, Type type) : System.Linq.Dynamic.Core.DynamicProperty(name, type)
{
    /// <summary>
    /// One property per entry, in the dictionary's order.
    /// </summary>
    public static List<DynamicProperty> ListPropertiesFromDictionary(Dictionary<string, Type> properties)
    {
        return properties.Select(e => new DynamicProperty(e.Key, e.Value)).ToList();
    }
}

namespace BuildingBlocks.ServiceContracts;

public static class CommonExtensions
{
    /// <summary>
    /// The value stored under the key, or the value type's default when the key is missing.
    /// </summary>
    public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
    {
        return dictionary.TryGetValue(key, out var value) ? value : default;
    }

    public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> source)
    {
        return source.Where(e => e is not null);
    }

    /// <summary>
    /// True when the type, one of its base types or one of its interfaces is a closed form of the
    /// open generic type, for example int and INumber&lt;&gt;.
    /// </summary>
    public static bool IsAssignableToGenericType(this Type givenType, Type genericType)
    {
        if (givenType.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == genericType))
        {
            return true;
        }

        for (var type = givenType; type != null; type = type.BaseType)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == genericType)
            {
                return true;
            }
        }

        return false;
    }
}

/*
 * Produces the default value of a runtime Type by closing a cached generic method over that type
 * and invoking it, and serializes any object to indented JSON.
 */
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BuildingBlocks;

public static class ObjectExtensions
{
    internal static readonly MethodInfo _getDefaultObjectOfTypeMethod;

    static ObjectExtensions() => _getDefaultObjectOfTypeMethod = typeof(ObjectExtensions).GetMethod(nameof(GetDefaultObjectOfType));

    public static object GetDefaultValueOfType(this Type type) => _getDefaultObjectOfTypeMethod
        // Make the method generic then invoke it:
        .MakeGenericMethod(type)
        .Invoke(null, Array.Empty<object>());

    public static T GetDefaultObjectOfType<T>() => default;

    /// <summary>
    /// Null-valued properties are left out, and reference cycles are cut rather than raising an
    /// error.
    /// </summary>
    public static string AsJsonString(this object obj) => JsonSerializer.Serialize(obj,
        new JsonSerializerOptions
        {
            WriteIndented = true,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            ReferenceHandler = ReferenceHandler.IgnoreCycles
        });
}

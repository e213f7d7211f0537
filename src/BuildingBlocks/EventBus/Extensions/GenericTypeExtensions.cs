namespace BuildingBlocks.EventBus.Extensions;

public static class GenericTypeExtensions
{
    /// <summary>
    /// The object's type name as written in C#, generic arguments included: Query&lt;Order&gt;
    /// rather than Query`1.
    /// </summary>
    public static string GetGenericTypeName(this object @object)
    {
        var type = @object.GetType();
        if (!type.IsGenericType)
        {
            return type.Name;
        }

        var arguments = string.Join(",", type.GetGenericArguments().Select(t => t.Name));
        return $"{type.Name.Remove(type.Name.IndexOf('`'))}<{arguments}>";
    }
}

/*
 * Marks a property with a path of property names on TSource and an optional property name on
 * TRequest, and builds reflection delegates that test whether the value at the end of the source
 * path equals the matching request value. GetPredicate gives a two-argument test and GetPredicate2
 * a one-argument test bound to a request. Each builds its delegate on its first call, keeps it in
 * a private property for later calls, and reads values through GetValue.
 */
using System.Reflection;

namespace BuildingBlocks.ServiceContracts.AttrsHelpers;

[AttributeUsage(AttributeTargets.Property)]
public class CompareValidationFuncAttribute<TSource, TRequest> : Attribute
{
    private Func<TSource, TRequest, bool>? Predicate { get; set; }
    private Func<TSource, bool>? Predicate2 { get; set; }

    public string? FilterProperty { get; init; }
    public string[]? PropertyPath { get; init; }

    public CompareValidationFuncAttribute(string? filterProperty, params string[] propertyPath)
    {
        PropertyPath = propertyPath;
        FilterProperty = filterProperty;
    }

    public Func<TSource, TRequest, bool> GetPredicate()
    {
        if (Predicate is null)
        {
            var type = typeof(TSource);
            var sprop = new List<PropertyInfo>();
            var rprop = new List<PropertyInfo>();

            // Each name is looked up on the type of the property found before it, starting at
            // TSource. A name that is not found is skipped and the lookup type stays the same. For
            // the path "Customer", "Id", the chain is TSource.Customer and then Id on that
            // property's type.
            PropertyPath!.ToList().ForEach(s =>
            {
                var res = type.GetProperty(s);
                if (res is null) return;
                sprop.Add(res);
                type = res.PropertyType;
            });
            // The request side reads FilterProperty on TRequest; without one it walks the same chain.
            rprop = FilterProperty is null ? sprop : [typeof(TRequest).GetProperty(FilterProperty)];

            Predicate = (f, req) =>
            {
                var value = GetValue(sprop, f!);
                // A null source value always gives false. Otherwise object.Equals does the
                // comparison, so boxed numbers match by value.
                return value is not null && value.Equals(GetValue(rprop, req!));
            };
        }

        return Predicate;
    }

    public Func<TSource, bool> GetPredicate2(TRequest? req)
    {
        if (Predicate2 is null)
        {
            var type = typeof(TSource);
            var sprop = new List<PropertyInfo>();
            var rprop = new List<PropertyInfo>();

            PropertyPath!.ToList().ForEach(s =>
            {
                var res = type.GetProperty(s);
                if (res is null) return;
                sprop.Add(res);
                type = res.PropertyType;
            });
            rprop = FilterProperty is null ? sprop : [typeof(TRequest).GetProperty(FilterProperty)];

            Predicate2 = f =>
            {
                var value = GetValue(sprop, f!);
                return value is not null && value.Equals(GetValue(rprop, req!, "req"));
            };
        }

        return Predicate2;
    }

    private static object? GetValue(List<PropertyInfo> sprop, object f, string argumentName = "f")
    {
        // An empty chain yields null. The walk stops at the first null link and returns null.
        var compare = sprop.FirstOrDefault()?.GetValue(f);

        foreach (var item in sprop.Skip(1))
        {
            if (compare is null) break;
            compare = item.GetValue(compare);
        }

        return compare;
    }
}

/*
 * Builds EF queries from runtime type information and client filter dictionaries. Set calls the
 * generic DbContext.Set<T>() by reflection for a type known only at run time. ApplyListFilters
 * matches each filter key to a property of the row type, ignoring case. For string, bool, bool?
 * and Guid properties it adds a Where clause made by WhereProp, which rewrites a lambda over the
 * property value into a lambda over the row. The clauses are chained one after another, so the
 * result keeps only rows that pass every applied filter.
 */
using System.Linq.Expressions;
using System.Reflection;
using App.Grpc.Protobuf.Common.v1.DTO;
using BuildingBlocks.Exceptions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;

namespace BuildingBlocks.ServiceContracts.EfHelpers;

public static class QueryExtensions
{
    /// <summary>
    /// The parameterless generic Set overload is picked by shape; Single throws unless exactly one
    /// method matches. The result is the DbSet for T, typed as object.
    /// </summary>
    public static object Set(this DbContext context, Type T)
    {
        return typeof(DbContext).GetMethods()
            .Single(p => p.Name == "Set" && p.ContainsGenericParameters && !p.GetParameters().Any())
            .MakeGenericMethod(T)
            .Invoke(context, null);
    }

    public static IQueryable<TSource> ApplyListFilters<TSource, TId>(this IQueryable<TSource> source, IDictionary<string, CommonPropFilterItemDto> filters)
    {
        Dictionary<string, PropertyInfo> objectProps;

        try
        {
            // ToDictionary throws when two property names are equal after upper-casing, and that
            // failure is rethrown as a domain exception.
            objectProps = typeof(TSource).GetProperties().ToDictionary(f => f.Name.ToUpper(), f => f);
        }
        catch (Exception e)
        {
            throw new ServiceDomainException("Please contact developers to fix this critical error", e);
        }

        foreach (var item in filters)
        {
            PropertyInfo prop;
            var key = item.Key;
            var val = item.Value.Value;
            // Empty values and keys with no matching property are skipped, so an unknown filter
            // never narrows the result.
            if (string.IsNullOrEmpty(val) || !objectProps.Keys.Contains(key.ToUpper()))
                continue;

            prop = objectProps[key.ToUpper()];

            // Only Unspecified and None let a filter reach the condition; every other logical
            // operator, including values not listed, skips the filter entirely.
            switch (item.Value.LogOp)
            {
                case CommonLogicOpValue.Unspecified:
                    break;
                case CommonLogicOpValue.None:
                    break;
                case CommonLogicOpValue.Or:
                    continue;
                case CommonLogicOpValue.Nor:
                    continue;
                case CommonLogicOpValue.Xor:
                    continue;
                case CommonLogicOpValue.And:
                    continue;
                case CommonLogicOpValue.And2:
                    continue;
                default:
                    continue;
            }

            // Property types are matched exactly, so int, DateTime, Guid? and other types get no
            // clause at all.
            if (typeof(string) == prop.PropertyType)
            {
                switch (item.Value.ConOp)
                {
                    case CommonCondOpValue.OpUnspecified:
                        continue;
                    case CommonCondOpValue.OpEq:
                        // The conditions are built as expressions on the property, so a provider
                        // can translate them.
                        source = WhereProp<TSource, string>(source, prop, v => val.Equals(v));
                        continue;
                    case CommonCondOpValue.OpGt:
                        // The comparison is from the filter value's side, so its sign is turned:
                        // OpGt keeps rows whose property is greater than the value, e.g. "m" with
                        // OpGt keeps "z".
                        source = WhereProp<TSource, string>(source, prop, v => val.CompareTo(v) < 0);
                        continue;
                    case CommonCondOpValue.OpGe:
                        // By the same turned sign, OpGe keeps rows whose property is at or above
                        // the filter value.
                        source = WhereProp<TSource, string>(source, prop, v => val.CompareTo(v) <= 0);
                        continue;
                    case CommonCondOpValue.OpLt:
                        source = WhereProp<TSource, string>(source, prop, v => val.CompareTo(v) > 0);
                        continue;
                    case CommonCondOpValue.OpLe:
                        source = WhereProp<TSource, string>(source, prop, v => val.CompareTo(v) >= 0);
                        continue;
                    case CommonCondOpValue.OpNe:
                        source = WhereProp<TSource, string>(source, prop, v => !val.Equals(v));
                        continue;
                    case CommonCondOpValue.OpIn:
                        // The value is split on commas without trimming, so "a, b" matches "a" and
                        // " b" but not "b".
                        var valsIN = val.Split(",").ToList();
                        source = WhereProp<TSource, string>(source, prop, v => valsIN.Contains(v));
                        continue;
                    case CommonCondOpValue.OpNin:
                        var vals2NIN = val.Split(",").ToList();
                        source = WhereProp<TSource, string>(source, prop, v => !vals2NIN.Contains(v));
                        continue;
                }
            }
            else if (typeof(bool) == prop.PropertyType)
            {
                // Only "true" and "1" read as true, case-sensitively; any other text, such as
                // "True", filters for false.
                var _val = val == "true" || val == "1";
                // Ordering and list operators fall out of this switch and leave the filter
                // unapplied.
                switch (item.Value.ConOp)
                {
                    case CommonCondOpValue.OpUnspecified:
                        continue;
                    case CommonCondOpValue.OpEq:
                        source = WhereProp<TSource, bool>(source, prop, v => _val.Equals(v));
                        continue;
                    case CommonCondOpValue.OpNe:
                        source = WhereProp<TSource, bool>(source, prop, v => !_val.Equals(v));
                        continue;
                }
            }
            else if (typeof(bool?) == prop.PropertyType)
            {
                var _val = val == "true" || val == "1";
                switch (item.Value.ConOp)
                {
                    case CommonCondOpValue.OpUnspecified:
                        continue;
                    case CommonCondOpValue.OpEq:
                        // Under lifted equality a null property never equals _val, so OpEq drops
                        // null rows and OpNe keeps them.
                        source = WhereProp<TSource, bool?>(source, prop, v => v == _val);
                        continue;
                    case CommonCondOpValue.OpNe:
                        source = WhereProp<TSource, bool?>(source, prop, v => !(v == _val));
                        continue;
                }
            }
            else if (typeof(Guid) == prop.PropertyType)
            {
                switch (item.Value.ConOp)
                {
                    case CommonCondOpValue.OpUnspecified:
                        continue;
                    case CommonCondOpValue.OpEq:
                        // A value that does not parse as a Guid skips the filter instead of
                        // failing the query.
                        if (!Guid.TryParse(val, out var idVal))
                            continue;

                        source = WhereProp<TSource, Guid>(source, prop, v => idVal == v);
                        continue;
                    case CommonCondOpValue.OpNe:
                        if (!Guid.TryParse(val, out var idValNE))
                            continue;

                        source = WhereProp<TSource, Guid>(source, prop, v => !(idValNE == v));
                        continue;
                    case CommonCondOpValue.OpIn:
                        var valsIN = new List<Guid>();
                        // Parts that do not parse are dropped, so a list with one valid id among
                        // bad ones still filters on that id; if none parse, the filter is skipped
                        // rather than matching nothing.
                        val.Split(",").ToList().ForEach(f =>
                        {
                            if (Guid.TryParse(f, out var idVal))
                                valsIN.Add(idVal);
                        });
                        if (valsIN.Count <= 0)
                            continue;

                        source = WhereProp<TSource, Guid>(source, prop, v => valsIN.Contains(v));
                        continue;
                    case CommonCondOpValue.OpNin:
                        var vals2NIN = new List<Guid>();
                        val.Split(",").ToList().ForEach(idIn =>
                        {
                            if (Guid.TryParse(idIn, out var idValIn))
                                vals2NIN.Add(idValIn);
                        });
                        // As with OpIn, a list with no parsable ids adds no clause, so every row
                        // is kept.
                        if (vals2NIN.Count > 0)
                            source = WhereProp<TSource, Guid>(source, prop, v => !vals2NIN.Contains(v));
                        continue;
                }
            }
        }

        return source;
    }

    private static IQueryable<TSource> WhereProp<TSource, TProp>(IQueryable<TSource> source, PropertyInfo prop, Expression<Func<TProp, bool>> test)
    {
        // A new row parameter b takes the place of the test lambda's parameter, which is replaced
        // by b.Prop throughout the body. This gives b => test(b.Prop) as a single expression tree
        // that a provider can translate.
        var b = Expression.Parameter(typeof(TSource), "b");
        var body = ReplacingExpressionVisitor.Replace(test.Parameters[0], Expression.Property(b, prop), test.Body);
        return source.Where(Expression.Lambda<Func<TSource, bool>>(body, b));
    }
}

using System.Linq.Expressions;
using App.Grpc.Protobuf.Common.v1.DTO;
using BuildingBlocks.ServiceContracts;
using BuildingBlocks.Validation.Extensions;
using Humanizer;
using Microsoft.EntityFrameworkCore;
using static BuildingBlocks.ServiceContracts.StructConverterExtensions;
using Struct = Google.Protobuf.WellKnownTypes.Struct;
using Value = Google.Protobuf.WellKnownTypes.Value;

namespace BuildingBlocks.EFCore.EFQuery;

// Kept out of the build until StructConverterExtensions (GrpcStructToDictionary,
// GrpcListValuesToList) compiles; see README.
public static partial class ExpressionParserExtension
{
    /// <summary>
    /// Builds a grouped query over context.Set&lt;T&gt;() for the single let variable's entity
    /// type. The result is one Dictionary&lt;string, object&gt; per group, holding the group key
    /// values followed by the aggregates. Returns null unless exactly one let variable resolves to
    /// a registered type. "groupBy", "let" and "expression" must all be present in s.
    /// </summary>
    public static IQueryable<object>? CreateGroupByExpression(DbContext context, Struct s,
        FilterRuleSet? filtersV3 = null)
    {
        var group = s.Fields["groupBy"];
        var letValues = s.Fields["let"].StructValue.GrpcStructToDictionary().NotBeNull();
        var expressionValues = s.Fields["expression"].StructValue.GrpcStructToDictionary().NotBeNull();

        var groupFields = new Dictionary<string, string>();
        var letParameters = new Dictionary<string, string>();
        var expressions = new Dictionary<string, string>();

        // Only string values are kept. Other Struct value kinds in "let" and "expression" are
        // ignored.
        foreach (var (key, value) in letValues)
            if (value is string text)
                letParameters[key] = text;

        foreach (var (key, value) in expressionValues)
            if (value is string text)
                expressions[key] = text;

        switch (group.KindCase)
        {
            case Value.KindOneofCase.StructValue:
                foreach (var (key, value) in group.StructValue.GrpcStructToDictionary().NotBeNull())
                    if (value is string text)
                        groupFields[key] = text;
                break;
            case Value.KindOneofCase.ListValue:
                // In list or comma-separated form, result keys replace dots with underscores, so
                // "y.Tag.Id" is stored under "y_Tag_Id". Duplicates are removed first, because
                // ToDictionary throws on a repeated key.
                groupFields = StructConverterExtensions.GrpcListValuesToList(group.ListValue).OfType<string>()
                    .Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            case Value.KindOneofCase.StringValue:
                groupFields = group
                    .StringValue.NotBeNullOrWhiteSpace()
                    .Split(',').NotBeNullOrEmpty()
                    .Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            default:
                // Only struct, list and string forms of groupBy are accepted.
                throw new InvalidOperationException();
        }

        var letVariables = GetLetVariable(letParameters);
        if (letVariables.Count == 0) return null;

        var groupTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        var groupMembers = new Dictionary<string, MemberExpression>(StringComparer.OrdinalIgnoreCase);

        if (letVariables.Count != 1) return null;

        var (letName, param) = letVariables.First();
        var originalType = param.Type;
        var listParameter = Expression.Parameter(typeof(IEnumerable<>).MakeGenericType(param.Type), letName + "List");

        foreach (var (key, path) in groupFields)
        {
            // Group paths are relative to the let variable: "y.Tag.Id" with let name y resolves to
            // param.Tag.Id, with each segment Pascalized.
            var pr = path.Replace(letName + ".", "");
            if (pr.Contains('.'))
            {
                var properties = pr.Split('.');

                var member = Expression.Property(param, properties[0].Pascalize());
                for (var j = 1; j < properties.Length; j++)
                    member = Expression.MakeMemberAccess(member,
                        Expression.Property(member, properties[j].Pascalize()).Member);

                groupMembers.Add(key, member);
                groupTypes.Add(key, member.Type);
            }
            else
            {
                var member = Expression.Property(param, pr.Pascalize());
                groupMembers.Add(key, member);
                groupTypes.Add(key, member.Type);
            }
        }

        // The group key is a runtime type with one property per group field name and type. It is
        // built so EF Core can translate the key as a member-init projection.
        var keyType = EfCoreQueryableExtensions.CustomCreateRunTimeTypeV2(groupTypes, typeof(IMyCustomRunTimeType),
            "DynamicAssembly", "DynamicClass", "MainModule", false);
        var keyElements = new Dictionary<string, ElementInit>(StringComparer.OrdinalIgnoreCase);
        var keyParameter = Expression.Parameter(keyType, "key");
        var bindings = new List<MemberAssignment>();
        var resultType = typeof(Dictionary<string, object>);
        var addMethod = resultType.GetMethod("Add")!;

        foreach (var name in groupTypes.Keys)
        {
            var keyProperty = Expression.Property(keyParameter, name);
            bindings.Add(Expression.Bind(keyProperty.Member, groupMembers[name]));

            // Each key value goes into the result under its group field name, boxed to object so
            // int, Guid or date keys fit the dictionary as well as strings.
            if (keyProperty != null)
                keyElements.TryAdd(name, Expression.ElementInit(addMethod, Expression.Constant(name, typeof(string)),
                    Expression.Convert(keyProperty, typeof(object))));
        }

        var keySelector = Expression.Lambda(Expression.MemberInit(Expression.New(keyType), bindings), param);

        // Resolves the generic, parameterless DbContext.Set<T>() and closes it over the entity
        // type.
        var query = typeof(DbContext).GetMethods()
            .Single(p => p.Name == "Set" && p.ContainsGenericParameters && !p.GetParameters().Any())
            .MakeGenericMethod(originalType).Invoke(context, null) as IQueryable;

        // ApplyFiltersByFilterRuleSet is found by reflection as the single generic overload that has
        // a FilterRuleSet parameter, nullable or not. A null filtersV3 leaves the query as it is.
        query = typeof(EfCoreQueryableExtensions).GetMethods()
            .Single(p => p.Name == nameof(EfCoreQueryableExtensions.ApplyFiltersByFilterRuleSet) && p.ContainsGenericParameters &&
                         p.GetParameters().Any(f =>
                             EfCoreQueryableExtensions.UnwrapNullableType(f.ParameterType) == typeof(FilterRuleSet)) &&
                         p.GetGenericArguments().Length == 1)
            .MakeGenericMethod(originalType).Invoke(null, new object?[] { query, filtersV3 }) as IQueryable;

        var aggregateElements = new List<ElementInit>();
        var aggregatorPattern = AggregatorPattern;

        foreach (var (key, value) in expressions)
        {
            // The Split result is used by AggregateByProperty, which takes the property name from
            // its fourth element.
            var parts = aggregatorPattern.Split(value);
            var matches = aggregatorPattern.Matches(value);
            if (matches.Count == 0) continue;

            var expItems = matches.Where(e => e.Success)
                .SelectMany(e => e.Groups.Values.Where(x => x.Success && x.Name != "1" && x.Name != "0" && x.Name != "2"))
                .Select(e => new MyExpItem
                {
                    Index = e.Index,
                    Length = e.Length,
                    Name = e.Name.Replace("Var", ""),
                    Value = e.Value
                }).ToArray();

            if (expItems.Length == 0) continue;

            // Each expression starts from the group's element sequence. Its tokens are applied in
            // the order they appear, for example Where, then Select, then Sum.
            Expression aggregator = listParameter;

            // Fallback for aggregates with a selector. It looks for the Enumerable overload whose
            // return type, including nullability, equals the property type, and returns null if
            // the property or the overload is missing.
            Expression? AggregateByProperty(string funcName)
            {
                var property = originalType.GetProperties().FirstOrDefault(f =>
                    f.Name.Pascalize().Equals(parts[3].Split('.').Last().Replace(")", "").Pascalize()));
                if (property == null) return null;

                var method = typeof(Enumerable).GetMethods()
                    .Where(m => m.Name == funcName)
                    .Where(m => m.GetParameters().Length == 2 && m.IsGenericMethod && m.GetGenericArguments().Length == 1)
                    .Where(m => EfCoreQueryableExtensions.IsNullableType(m.ReturnType) ==
                                EfCoreQueryableExtensions.IsNullableType(property.PropertyType))
                    .Where(m => EfCoreQueryableExtensions.UnwrapNullableType(m.ReturnType) ==
                                EfCoreQueryableExtensions.UnwrapNullableType(property.PropertyType))
                    .Select(m => m.MakeGenericMethod(originalType))
                    .FirstOrDefault();

                var selector = Expression.Lambda(Expression.Property(param, property.Name), param);
                return method == null ? null : Expression.Call(method, aggregator, selector);
            }

            // Every aggregate or count token adds an entry under the same key. Dictionary.Add
            // throws on a duplicate key, so each expression should end in one aggregate.
            void AddAggregate() => aggregateElements.Add(Expression.ElementInit(addMethod,
                Expression.Constant(key, typeof(string)), Expression.Convert(aggregator, typeof(object))));

            foreach (var item in expItems)
            {
                switch (item.Name)
                {
                    case where:
                    {
                        // The where text is rewritten so that the let name becomes "x.", the
                        // parameter name ParserFilterExpression expects.
                        var predicate = ParserFilterExpression(originalType,
                            item.Value.Replace("where(", "").Replace("Where(", "").TrimEnd(')')
                                .Replace(letName + '.', "x."));
                        if (predicate == null) continue;

                        aggregator = Expression.Call(WhereFunction.MakeGenericMethod(originalType), aggregator,
                            predicate);
                        break;
                    }
                    case select:
                        aggregator = expeSelect(item, letVariables, originalType, aggregator) ?? aggregator;
                        break;
                    case sum:
                    case max:
                    case min:
                    case average:
                    {
                        var functions = item.Name switch
                        {
                            sum => SumFunctionAggregatorTypes,
                            max => MaxFunctionAggregatorTypes,
                            min => MinFunctionAggregatorTypes,
                            _ => AvgFunctionAggregatorTypes
                        };

                        // The lookup uses the current aggregator type, which is the element
                        // sequence or a Select result. It falls back to a same-named instance
                        // method on that type, then to the selector overload.
                        if (!functions.TryGetValue(aggregator.Type, out var method))
                            method = aggregator.Type.GetMethod(item.Name);

                        if (method == null)
                        {
                            var call = AggregateByProperty(item.Name);
                            // An aggregate that cannot be resolved adds no entry for this key.
                            if (call == null) continue;

                            aggregator = call;
                        }
                        else
                        {
                            aggregator = Expression.Call(method, aggregator);
                        }

                        AddAggregate();
                        break;
                    }
                    case count:
                        // Count always counts entity elements, so it only fits when no Select has
                        // changed the element type.
                        aggregator = Expression.Call(CountFunction.MakeGenericMethod(originalType), aggregator);
                        AddAggregate();
                        break;
                }
            }
        }

        // Queryable.GroupBy with a result selector: the key selector builds the runtime key, and
        // the result selector maps (key, elements) to the dictionary of key values and aggregates.
        var groupBy = Expression.Call(typeof(Queryable), "GroupBy",
            new[] { originalType, keyType, resultType },
            query!.Expression,
            keySelector,
            Expression.Lambda(
                Expression.ListInit(Expression.New(resultType),
                    keyElements.Values.Concat(aggregateElements).ToArray()),
                keyParameter, listParameter));

        return query.Provider.CreateQuery<Dictionary<string, object>>(groupBy);
    }
}

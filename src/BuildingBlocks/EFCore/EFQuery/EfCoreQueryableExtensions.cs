/*
 * Turns client filter descriptions into LINQ predicates and client field lists into projections
 * over an IQueryable, emitting classes at run time when the projection target has no compile-time
 * type. Filters arrive either as flat FilterModel lists, grouped by their Group value and chained
 * by each entry's logic type, or as a recursive FilterRuleSet tree joined by each set's Condition.
 * PredicateBuilder makes each leaf predicate, and a leaf that throws or yields null is dropped.
 * Field selection builds a `new T { ... }` member-init lambda from dotted paths, recursing through
 * ApplyBindNestedSelection and ApplyNestedSelection for members listed in nestedFields. Aliased
 * selection first emits a class through CustomCreateRunTimeType whose properties match the
 * aliases, then invokes ApplyFieldSelectionWithAlias with that class as the target; no state is
 * kept between calls.
 */
#nullable enable

namespace BuildingBlocks.EFCore.EFQuery;

using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;

using App.Grpc.Protobuf.Common.v1.DTO;

using BuildingBlocks.Core.Linq;
using BuildingBlocks.Web;

using global::BuildingBlocks.ServiceContracts;

using Serilog;

using static App.Grpc.Protobuf.Common.v1.DTO.FilterRulesValue;

public static class EfCoreQueryableExtensions
{
    /// <summary>
    /// Builds one Where predicate from flat filters. With a single Group value each filter is a
    /// separate operand; with several, each group is first collapsed by ApplyGroupFilter into one
    /// operand. The operands are then chained left to right. The filters sequence is enumerated
    /// several times (Any, GroupBy, foreach), so it should be a re-enumerable collection.
    /// </summary>
    public static IQueryable<TEntity> ApplyFilter<TEntity>(
        this IQueryable<TEntity> source,
        IEnumerable<FilterModel> filters)
        where TEntity : class
    {
        // No filters means no Where call at all, so the query is returned exactly as given.
        if (filters == null || !filters.Any())
        {
            return source;
        }

        var groupedFilters = new List<(Expression<Func<TEntity, bool>> Predicate, LogicExpressionType LogicType)>();

        // Groups are keyed by the Group value; the Select(v => v) keeps each group as its members
        // in their original order.
        var filterGroups = filters
            .GroupBy(e => e.Group)
            .ToDictionary(e => e.Key, e => e.Select(v => v));

        // Only when there are two or more distinct groups are groups collapsed first; a single
        // group, whatever its key, falls through to the per-filter branch.
        if (filterGroups.Count > 1)
        {
            foreach (var filter in filterGroups.Values)
            {
                var groupedFilter = filter.ApplyGroupFilter<TEntity>();
                if (groupedFilter.HasValue)
                {
                    groupedFilters.Add(groupedFilter.Value);
                }
            }
        }
        else
        {
            // This branch walks the original filters rather than the one group, which here hold
            // the same items.
            foreach (var (field, @operator, value, logicOper) in filters)
            {
                try
                {
                    // A filter whose build throws is skipped along with one that returns null, so
                    // one bad field name does not fail the whole query.
                    var predicate = PredicateBuilder.Build<TEntity>(field, @operator, value);
                    if (predicate != null)
                    {
                        groupedFilters.Add((predicate, logicOper));
                    }
                }
                catch
                {
                    // ignore
                }
            }
        }

        // Every filter being dropped leaves the query unfiltered rather than empty.
        if (!groupedFilters.Any())
        {
            return source;
        }

        // Combine the filters with the appropriate logic operator
        var combinedPredicate = groupedFilters.First().Predicate;
        // The operator joining operand i to the result so far is the logic type of operand i-1,
        // not of operand i. Example: A(And), B(Or), C(And) gives (A and B) or C; the last
        // operand's own logic type is never used. A logic type outside the known pairs falls back
        // to And.
        var previousPredicate = groupedFilters.First();
        for (var i = 1; i < groupedFilters.Count; i++)
        {
            var (predicate, logicOperator) = groupedFilters[i];

            combinedPredicate = previousPredicate.LogicType switch
            {
                LogicExpressionType.And or LogicExpressionType.And2 => combinedPredicate.And(predicate,
                    previousPredicate.LogicType),
                LogicExpressionType.Or or LogicExpressionType.Or2 => combinedPredicate.Or(predicate,
                    previousPredicate.LogicType),
                LogicExpressionType.Xor or LogicExpressionType.Xor2 => combinedPredicate.Xor(predicate,
                    previousPredicate.LogicType),
                _ => combinedPredicate.And(predicate, LogicExpressionType.And)
            };

            // Remember this operand so its logic type decides how the next operand joins.
            previousPredicate = (predicate, logicOperator);
        }

        // Apply all filters to the query

        return source.Where(combinedPredicate);
    }

    /// <summary>
    /// Collapses one group of filters into a single predicate plus the logic type that joins it to
    /// the next group. Returns null when the group is empty or no filter in it builds, and the
    /// caller then leaves that group out.
    /// </summary>
    public static (Expression<Func<TEntity, bool>> Predicate, LogicExpressionType LogicType)? ApplyGroupFilter<TEntity>(
        this IEnumerable<FilterModel> filters)
        where TEntity : class
    {
        if (filters == null || !filters.Any())
        {
            return null;
        }

        var groupedFilters = new List<(Expression<Func<TEntity, bool>> Predicate, LogicExpressionType LogicType)>();

        foreach (var (field, @operator, value, logicOper) in filters)
        {
            try
            {
                var predicate = PredicateBuilder.Build<TEntity>(field, @operator, value);
                if (predicate != null)
                {
                    groupedFilters.Add((predicate, logicOper));
                }
            }
            catch
            {
                // ignore
            }
        }

        if (!groupedFilters.Any())
        {
            return null;
        }

        // Same chaining rule as ApplyFilter, but inside a group the AndAlso and OrElse combiners
        // are used. Example: X(Or), Y(And), Z(Or) gives (X or Y) and Z.
        var firstFilter = groupedFilters.First();
        var combinedPredicate = firstFilter.Predicate;

        for (var i = 1; i < groupedFilters.Count; i++)
        {
            var (predicate, logicOperator) = groupedFilters[i];

            combinedPredicate = firstFilter.LogicType switch
            {
                LogicExpressionType.And or LogicExpressionType.And2 => combinedPredicate.AndAlso(predicate,
                    firstFilter.LogicType),
                LogicExpressionType.Or or LogicExpressionType.Or2 => combinedPredicate.OrElse(predicate,
                    firstFilter.LogicType),
                LogicExpressionType.Xor or LogicExpressionType.Xor2 => combinedPredicate.Xor(predicate,
                    firstFilter.LogicType),
                _ => combinedPredicate.And(predicate, LogicExpressionType.And)
            };

            // After the loop this holds the last built filter, not the first.
            firstFilter = (predicate, logicOperator);
        }

        // The group reports the logic type of its last built filter, so that value decides how
        // this group joins the next one in ApplyFilter.
        return (combinedPredicate, firstFilter.LogicType);
    }

    /// <summary>
    ///     Apply a dynamic field selection to an IQueryable source with the target result as an dynamic object
    ///     The `forceMapObjectTarget` is use in the cases where the target result contains nested objects and the fields
    ///     have not containing '.' nested access, alias the fields as
    ///     Field    => TargetedField (alias as)
    ///     "Address" => "Address
    ///     "Address.City" => "City.CustomerName",
    ///     "Status.Status"  => "Status" or "IsActive" => "IsActive"
    ///     The last examples will raw map the src (EF/DB) type to targeted
    ///     type. For instance the `Status.Status` path is bind to a string
    ///     the `IsActive` is a bool
    ///     "ID" => "CustomerID",
    ///     "CustomerName" => "CustomerName"
    /// </summary>
    /// <param name="query"></param>
    /// <param name="fields"></param>
    /// <param name="arrayFields"></param>
    /// <param name="forceMapObjectTarget"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public static IQueryable<IMyCustomRunTimeType> ApplyFieldSelectionWithAliasRuntimeDynamicTarget<T>(
        this IQueryable<T> query,
        IDictionary<string, string> fields,
        IDictionary<string, string[]>? arrayFields = null,
        bool forceMapObjectTarget = false)
    {
        // Fixes the target interface to IMyCustomRunTimeType and forwards every argument
        // unchanged.
        return query.ApplyFieldSelectionWithAliasRuntimeDynamicTarget<T, IMyCustomRunTimeType>(fields, arrayFields,
            forceMapObjectTarget);
    }

    /// <summary>
    /// Emits a class with one property per alias and per array field, then projects into it by
    /// calling ApplyFieldSelectionWithAlias through reflection, since the target type exists only
    /// at run time.
    /// </summary>
    public static IQueryable<TIMyCustomRunTimeType> ApplyFieldSelectionWithAliasRuntimeDynamicTarget<T,
        TIMyCustomRunTimeType>(
        this IQueryable<T> query,
        IDictionary<string, string> fields, IDictionary<string, string[]> arrayFields = null,
        bool forceMapObjectTarget = false) where TIMyCustomRunTimeType : IMyCustomRunTimeType
    {
        var properties = new Dictionary<string, Type>();

        // Keys are source property names and values are the aliases that become property names on
        // the emitted class.
        foreach (var kv in fields)
        {
            if (string.IsNullOrWhiteSpace(kv.Key))
            {
                continue;
            }

            // GetProperty looks only at direct properties of T, so a dotted key such as
            // "Address.City" finds nothing and adds no typed property; its alias then exists on
            // the emitted class only if the interface declares it.
            var sourceType = typeof(T).GetProperty(kv.Key)?.PropertyType;
            if (sourceType == null)
            {
                continue;
            }

            // TryAdd keeps the first source type when two keys share one alias.
            properties.TryAdd(kv.Value, sourceType);
        }

        if (arrayFields != null)
        {
            foreach (var key in arrayFields.Keys)
            {
                if (string.IsNullOrWhiteSpace(key))
                {
                    continue;
                }

                // Array fields are typed object[] to match the object array that
                // ApplyFieldSelectionWithAlias builds for them.
                properties.TryAdd(key, typeof(object[]));
            }
        }

        // The result is an anonymous object, so dynamic is used to read its runTimeType member
        // below.
        dynamic runTimeType = CustomCreateRunTimeType(properties, typeof(TIMyCustomRunTimeType),
            forceMapObjectTarget: forceMapObjectTarget);

        // ApplyFieldSelectionWithAlias is the only method with that name, so GetMethod by name is
        // unambiguous. The cast works through IQueryable<out T> covariance because the emitted
        // class implements TIMyCustomRunTimeType when that is an interface. A null arrayFields
        // becomes an empty dictionary before the call.
        return (IQueryable<TIMyCustomRunTimeType>)typeof(EfCoreQueryableExtensions)
            .GetMethod(nameof(ApplyFieldSelectionWithAlias))
            .MakeGenericMethod(typeof(T), runTimeType.runTimeType)
            .Invoke(null, new object[]
            {
                query, fields, arrayFields ?? new Dictionary<string, string[]>(), forceMapObjectTarget
            });
    }

    /// <summary>
    /// Emits a public class that first implements each property of tInhiritFrom and then adds one
    /// auto-style property per dictionary entry. It returns an anonymous object carrying the
    /// builder, the created Type and the input dictionary. A new assembly is defined on every call,
    /// so two calls with the same names still give distinct Type objects.
    /// </summary>
    public static object CustomCreateRunTimeType(
        Dictionary<string, Type> properties,
        Type tInhiritFrom,
        string assemblyDynamicName = "DynamicAssembly",
        string classDynamicName = "DynamicClass",
        string classDynamicModule = "MainModule",
        bool forceMapObjectTarget = false)
    {
        // Each call defines a new collectible assembly that can run but not be saved, so it is
        // released once nothing uses its type. The base type is object, and tInhiritFrom is
        // implemented only when it is an interface. Otherwise it is ignored as a base.
        var typeBuilder = AssemblyBuilder.DefineDynamicAssembly(
                new AssemblyName(assemblyDynamicName),
                AssemblyBuilderAccess.RunAndCollect)
            .DefineDynamicModule(classDynamicModule)
            .DefineType(classDynamicName, TypeAttributes.Public,
                null, tInhiritFrom.IsInterface ? [tInhiritFrom] : null);

        var definedProperties = new List<string>();
        // On an interface, GetProperties returns only the properties it declares itself, not those
        // of interfaces it extends.
        var interfaceProperties = tInhiritFrom.GetProperties();
        foreach (var item in interfaceProperties)
        {
            // Names are tracked so that a dictionary entry with the same name as an interface
            // property is skipped: the interface's property and its type take precedence.
            if (definedProperties.Any(f => f == item.Name))
            {
                continue;
            }

            definedProperties.Add(item.Name);
            AddInterfaceProperty(typeBuilder, item.Name, item.PropertyType, tInhiritFrom);
        }

        foreach (var item in properties)
        {
            // With forceMapObjectTarget every added property is typed object, which matches the
            // object conversion ApplyFieldSelectionWithAlias applies in that mode.
            if (definedProperties.Any(f => f == item.Key))
            {
                continue;
            }

            definedProperties.Add(item.Key);
            // all property in dynamic mode as type c# object
            AddProperty(typeBuilder, item.Key, forceMapObjectTarget ? typeof(object) : item.Value);
        }

        // CreateType finalises the class; no member can be added through the builder after this.
        return new { TypeBuilder = typeBuilder, runTimeType = typeBuilder.CreateType(), Properties = properties };
    }

    /// <summary>
    /// Same emission as CustomCreateRunTimeType, but returns only the created Type.
    /// </summary>
    public static Type CustomCreateRunTimeTypeV2(
        Dictionary<string, Type> properties,
        Type tInhiritFrom,
        string assemblyDynamicName = "DynamicAssembly",
        string classDynamicName = "DynamicClass",
        string classDynamicModule = "MainModule",
        bool forceMapObjectTarget = false)
    {
        var typeBuilder = AssemblyBuilder.DefineDynamicAssembly(
                new AssemblyName(assemblyDynamicName),
                AssemblyBuilderAccess.RunAndCollect)
            .DefineDynamicModule(classDynamicModule)
            .DefineType(classDynamicName, TypeAttributes.Public,
                null, tInhiritFrom.IsInterface ? [tInhiritFrom] : null);

        var definedProperties = new List<string>();
        var interfaceProperties = tInhiritFrom.GetProperties();
        foreach (var item in interfaceProperties)
        {
            if (definedProperties.Any(f => f == item.Name))
            {
                continue;
            }

            definedProperties.Add(item.Name);
            AddInterfaceProperty(typeBuilder, item.Name, item.PropertyType, tInhiritFrom);
        }

        foreach (var item in properties)
        {
            if (definedProperties.Any(f => f == item.Key))
            {
                continue;
            }

            definedProperties.Add(item.Key);
            // all property in dynamic mode as type c# object
            AddProperty(typeBuilder, item.Key, forceMapObjectTarget ? typeof(object) : item.Value);
        }

        return typeBuilder.CreateType();
    }

    /// <summary>
    /// Adds a public, non-virtual read-write property backed by a private field named with a
    /// leading underscore. Being public lets Expression.Property find it by name when bindings are
    /// made.
    /// </summary>
    private static void AddProperty(TypeBuilder typeBuilder, string propertyName, Type propertyType)
    {
        var fieldBuilder = typeBuilder.DefineField("_" + propertyName, propertyType, FieldAttributes.Private);

        var propertyBuilder =
            typeBuilder.DefineProperty(propertyName, PropertyAttributes.HasDefault, propertyType, null);

        // Define the 'get' accessor method
        var getMethodBuilder = typeBuilder.DefineMethod("get_" + propertyName,
            MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, propertyType,
            Type.EmptyTypes);

        // Getter body: load this, read the backing field, return it.
        var getIl = getMethodBuilder.GetILGenerator();
        getIl.Emit(OpCodes.Ldarg_0);
        getIl.Emit(OpCodes.Ldfld, fieldBuilder);
        getIl.Emit(OpCodes.Ret);

        // Define the 'set' accessor method
        var setMethodBuilder = typeBuilder.DefineMethod("set_" + propertyName,
            MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, null,
            [propertyType]);

        // Setter body: load this and the incoming value, store the value in the backing field.
        var setIl = setMethodBuilder.GetILGenerator();
        setIl.Emit(OpCodes.Ldarg_0);
        setIl.Emit(OpCodes.Ldarg_1);
        setIl.Emit(OpCodes.Stfld, fieldBuilder);
        setIl.Emit(OpCodes.Ret);

        // Map the get and set methods to the property
        propertyBuilder.SetGetMethod(getMethodBuilder);
        propertyBuilder.SetSetMethod(setMethodBuilder);
    }

    /// <summary>
    /// Adds a property whose accessors implement the matching accessors of interfaceType. The
    /// accessor methods carry the interface's full name as a prefix, and Family combined with
    /// FamANDAssem gives the same access bits as Public. They are virtual because a method must be
    /// virtual to be named in DefineMethodOverride.
    /// </summary>
    private static void AddInterfaceProperty(TypeBuilder typeBuilder, string propertyName, Type propertyType,
        Type interfaceType)
    {
        var fieldBuilder = typeBuilder.DefineField("_" + propertyName, propertyType, FieldAttributes.Private);

        // The property itself keeps the plain name, so a binding by that name on the emitted class
        // reaches these accessors.
        var propertyBuilder =
            typeBuilder.DefineProperty(propertyName,
                PropertyAttributes.HasDefault,
                propertyType,
                null);

        // Define the 'get' accessor method
        var implMethodBuilder = typeBuilder.DefineMethod(interfaceType.FullName + ".get_" + propertyName,
            MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.SpecialName |
            MethodAttributes.HideBySig | MethodAttributes.Virtual, propertyType, Type.EmptyTypes);

        // The IL is the same field read and field write as in AddProperty; only the method names
        // and attributes differ.
        var getIl = implMethodBuilder.GetILGenerator();
        getIl.Emit(OpCodes.Ldarg_0);
        getIl.Emit(OpCodes.Ldfld, fieldBuilder);
        getIl.Emit(OpCodes.Ret);

        // Define the 'set' accessor method
        var implMethodBuilderSet = typeBuilder.DefineMethod(interfaceType.FullName + ".set_" + propertyName,
            MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.SpecialName |
            MethodAttributes.HideBySig | MethodAttributes.Virtual, null, [propertyType]);

        var setIl = implMethodBuilderSet.GetILGenerator();
        setIl.Emit(OpCodes.Ldarg_0);
        setIl.Emit(OpCodes.Ldarg_1);
        setIl.Emit(OpCodes.Stfld, fieldBuilder);
        setIl.Emit(OpCodes.Ret);

        // Map the get and set methods to the property
        propertyBuilder.SetGetMethod(implMethodBuilder);
        propertyBuilder.SetSetMethod(implMethodBuilderSet);

        // Maps the getter to the interface getter only when the interface declares one.
        var mGetInterface = interfaceType.GetProperty(propertyName)?.GetMethod;
        if (mGetInterface != null)
        {
            typeBuilder.DefineMethodOverride(implMethodBuilder, mGetInterface);
        }

        // A read-only interface property has no setter to map, so the emitted setter stays on the
        // class but implements nothing.
        var mSetInterface = interfaceType.GetProperty(propertyName)?.SetMethod;
        if (mSetInterface == null)
        {
            return;
        }

        typeBuilder.DefineMethodOverride(implMethodBuilderSet, mSetInterface);
    }

    /// <summary>
    /// Treats string and every value type as a leaf, including enums, structs such as DateTime and
    /// Nullable&lt;T&gt;. Leaves are bound directly and never get a nested selection.
    /// </summary>
    internal static bool CheckIsPrimitive(this Type type)
    {
        return type == typeof(string) ||
               (type.IsValueType || type.IsPrimitive);
    }

    /// <summary>
    /// Returns T for Nullable&lt;T&gt; and the type unchanged otherwise; for example int? gives int
    /// and string stays string.
    /// </summary>
    public static Type UnwrapNullableType(this Type type)
    {
        return Nullable.GetUnderlyingType(type) ?? type;
    }

    /// <summary>
    /// True for any reference type and for Nullable&lt;T&gt;, false for other value types; for
    /// example string and int? give true, int gives false.
    /// </summary>
    public static bool IsNullableType(this Type type)
    {
        var typeInfo = type.GetTypeInfo();
        return !typeInfo.IsValueType ||
               (typeInfo.IsGenericType && typeInfo.GetGenericTypeDefinition() == typeof(Nullable<>));
    }

    /// <summary>
    /// Projects each entity into a new T holding only the listed members. A path's last member is
    /// assigned from the source value, and when nestedFields has an entry for that member's name,
    /// the value is rebuilt with only those sub-members. Example: fields ["Name", "Orders"] and
    /// nestedFields {"Orders": ["Id"]} with List&lt;Order&gt; Orders gives x =&gt; new T { Name =
    /// x.Name, Orders = x.Orders.Select(xy =&gt; new Order { Id = xy.Id }).ToList() }.
    /// </summary>
    public static IQueryable<object> ApplyFieldSelectionV2<T>(
        this IQueryable<T> query,
        IEnumerable<string> fields, IDictionary<string, IEnumerable<string>> nestedFields)
    {
        var xParameter = Expression.Parameter(typeof(T), "x");
        Expression param = xParameter;
        var bindings = fields
            .Select(field =>
            {
                try
                {
                    // "A.B" becomes x.A.B, so the result is always a MemberExpression whose member
                    // is the last segment.
                    var property = field.Split('.').Aggregate(param, Expression.Property);
                    var nested = property as MemberExpression;
                    // Nested lists are looked up by the member name alone, so the same key applies
                    // at every depth where a member of that name appears.
                    var fxn = nestedFields.GetOrDefault(nested.Member.Name) ?? Enumerable.Empty<string>();
                    var fxns = fxn.ToList();

                    var ttype = property.Type;
                    IsNullableType(ttype);
                    var typeResult = ttype.UnwrapNullableType();

                    // Without a nested entry the member is copied as is, whatever its type.
                    if (fxns.Count != 0)
                    {
                        // An array of non-primitive elements becomes
                        // member.Select(nested).ToArray().
                        if (typeResult.IsArray && typeResult.HasElementType)
                        {
                            // An array of leaf elements has nothing to trim and is copied as is.
                            var fm = typeResult.GetElementType();
                            if (fm.CheckIsPrimitive())
                            {
                                return Expression.Bind(((MemberExpression)property).Member, property);
                            }

                            // ApplyNestedSelection builds the element selector; it is reached
                            // through MakeGenericMethod because the element type is only known at
                            // run time.
                            var nestedExp = typeof(EfCoreQueryableExtensions)
                                .GetMethod(nameof(ApplyNestedSelection), BindingFlags.Public | BindingFlags.Static)
                                .MakeGenericMethod(fm).Invoke(null, [fxns, nestedFields]);

                            // A lambda expression's Type is its delegate type, so the selector can
                            // stand directly as the Func argument of Enumerable.Select; the
                            // element type maps to itself.
                            var selectExp = Expression.Call(typeof(Enumerable).GetMethods()
                                    .First(m => m.Name == "Select" && m.GetParameters().Length == 2)
                                    .MakeGenericMethod(fm, fm),
                                nested,
                                (Expression)nestedExp);

                            var toListExp = typeof(Enumerable).GetMethod(nameof(Enumerable.ToArray))
                                .MakeGenericMethod(fm);

                            return Expression.Bind(((MemberExpression)property).Member,
                                Expression.Call(toListExp, selectExp));
                        }

                        // Generic collections are handled by materialising the trimmed elements
                        // into a List, which must be assignable to the member's declared type for
                        // the Bind to succeed.
                        if (typeResult.IsGenericType && (typeResult.IsAssignableToGenericType(typeof(ICollection<>)) ||
                            typeResult.GetGenericTypeDefinition() == typeof(List<>)))
                        {
                            var typeItem = typeResult.GetGenericArguments()[0];
                            if (typeItem.CheckIsPrimitive())
                            {
                                return Expression.Bind(((MemberExpression)property).Member, property);
                            }

                            var nestedExp = typeof(EfCoreQueryableExtensions)
                                .GetMethod(nameof(ApplyNestedSelection), BindingFlags.Public | BindingFlags.Static)
                                .MakeGenericMethod(typeItem).Invoke(null, [fxns, nestedFields]);

                            var selectExp = Expression.Call(typeof(Enumerable).GetMethods()
                                    .First(m => m.Name == "Select" && m.GetParameters().Length == 2)
                                    .MakeGenericMethod(typeItem, typeItem),
                                nested,
                                (Expression)nestedExp);

                            Log.Debug("Select {ex}", selectExp);
                            var toListExp = typeof(Enumerable).GetMethod(nameof(Enumerable.ToList))
                                .MakeGenericMethod(typeItem);

                            return Expression.Bind(((MemberExpression)property).Member,
                                Expression.Call(toListExp, selectExp));
                        }

                        // A leaf member with a nested entry is copied, since it has no sub-members
                        // to choose.
                        if (typeResult.CheckIsPrimitive())
                        {
                            return Expression.Bind(((MemberExpression)property).Member, property);
                        }

                        // A single nested object becomes an inline new TypeResult { ... } built
                        // from paths relative to this member, not a lambda.
                        var body = typeof(EfCoreQueryableExtensions)
                            .GetMethod(nameof(ApplyBindNestedSelection), BindingFlags.Public | BindingFlags.Static)
                            .MakeGenericMethod(typeResult).Invoke(null, [property, fxns, nestedFields]);
                        return Expression.Bind(((MemberExpression)property).Member, (Expression)body);
                    }

                    return Expression.Bind(((MemberExpression)property).Member, property);
                }
                catch (Exception ex)
                {
                    // Any member that fails to resolve or bind is logged and left out instead of
                    // failing the whole projection.
                    Log.Warning(ex, " Member {Prp}", field);
                    return null;
                }
            }).Where(e => e != null).Select(e => e);

        // Expression.New needs a public parameterless constructor on T; this runs outside the
        // per-field try, so a missing constructor fails the call.
        var selector = Expression.Lambda<Func<T, object>>(
            Expression.MemberInit(Expression.New(typeof(T)), bindings.ToList()), xParameter);
        Log.Debug("selector: {selector}", selector);
        return query.Select(selector);
    }

    /// <summary>
    /// Builds the member-init body for a nested object whose paths start from param, the parent's
    /// member expression, so the result can be embedded in the outer projection. Per-field rules
    /// match ApplyFieldSelectionV2.
    /// </summary>
    public static MemberInitExpression ApplyBindNestedSelection<T>(Expression param, List<string> fields,
        IDictionary<string, IEnumerable<string>> nestedFields)
    {
        var bindings = fields
            .Select(field =>
            {
                try
                {
                    // Paths here resolve against the parent member, so "City" under Address reads
                    // x.Address.City.
                    var property = field.Split(".").Aggregate(param, Expression.Property);
                    var nested = property as MemberExpression;
                    var fxn = nestedFields.GetOrDefault(nested.Member.Name) ?? Enumerable.Empty<string>();
                    var fxns = fxn.ToList();
                    var ttype = property.Type;
                    var typeResult = ttype.UnwrapNullableType();

                    if (fxns.Count != 0)
                    {
                        if (typeResult.IsArray && typeResult.HasElementType)
                        {
                            var fm = typeResult.GetElementType();
                            if (fm.CheckIsPrimitive())
                            {
                                return Expression.Bind(((MemberExpression)property).Member, property);
                            }

                            var nestedExp = typeof(EfCoreQueryableExtensions)
                                .GetMethod(nameof(ApplyNestedSelection), BindingFlags.Public | BindingFlags.Static)
                                .MakeGenericMethod(fm).Invoke(null, [fxns, nestedFields]);

                            var selectExp = Expression.Call(typeof(Enumerable).GetMethods()
                                    .First(m => m.Name == "Select" && m.GetParameters().Length == 2)
                                    .MakeGenericMethod(fm, fm),
                                nested,
                                (Expression)nestedExp);

                            var toListExp = typeof(Enumerable).GetMethod(nameof(Enumerable.ToArray))
                                .MakeGenericMethod(fm);

                            return Expression.Bind(((MemberExpression)property).Member,
                                Expression.Call(toListExp, selectExp));
                        }

                        if (typeResult.IsGenericType && (typeResult.IsAssignableToGenericType(typeof(ICollection<>)) ||
                            typeResult.GetGenericTypeDefinition() == typeof(List<>)))
                        {
                            var typeItem = typeResult.GetGenericArguments()[0];
                            if (typeItem.CheckIsPrimitive())
                            {
                                return Expression.Bind(((MemberExpression)property).Member, property);
                            }

                            var nestedExp = typeof(EfCoreQueryableExtensions)
                                .GetMethod(nameof(ApplyNestedSelection), BindingFlags.Public | BindingFlags.Static)
                                .MakeGenericMethod(typeItem).Invoke(null, [fxns, nestedFields]);

                            var selectExp = Expression.Call(typeof(Enumerable).GetMethods()
                                    .First(m => m.Name == "Select" && m.GetParameters().Length == 2)
                                    .MakeGenericMethod(typeItem, typeItem),
                                nested,
                                (Expression)nestedExp);

                            Log.Debug("Select {ex}", selectExp);
                            var toListExp = typeof(Enumerable).GetMethod(nameof(Enumerable.ToList))
                                .MakeGenericMethod(typeItem);

                            return Expression.Bind(((MemberExpression)property).Member,
                                Expression.Call(toListExp, selectExp));
                        }

                        if (typeResult.CheckIsPrimitive())
                        {
                            return Expression.Bind(((MemberExpression)property).Member, property);
                        }

                        var body = typeof(EfCoreQueryableExtensions)
                            .GetMethod(nameof(ApplyBindNestedSelection), BindingFlags.Public | BindingFlags.Static)
                            .MakeGenericMethod(typeResult).Invoke(null, [property, fxns, nestedFields]);
                        return Expression.Bind(((MemberExpression)property).Member, (Expression)body);
                    }

                    return Expression.Bind(((MemberExpression)property).Member, property);
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, " Member {Prp}", field);
                    return null;
                }
            }).Where(e => e != null).Select(e => e);

        // Returned without a lambda, so it shares the outer projection's parameter.
        return Expression.MemberInit(Expression.New(typeof(T)), bindings.ToList());
    }

    /// <summary>
    /// Builds a standalone xy =&gt; new T { ... } selector for collection elements, used as the
    /// Select argument by the other two selection methods. Per-field rules match
    /// ApplyFieldSelectionV2.
    /// </summary>
    public static Expression<Func<T, T>> ApplyNestedSelection<T>(List<string> fields,
        IDictionary<string, IEnumerable<string>> nestedFields)
    {
        var xParameter = Expression.Parameter(typeof(T), "xy");
        Expression param = xParameter;
        var bindings = fields
            .Select(field =>
            {
                try
                {
                    var property = field.Split(".").Aggregate(param, Expression.Property);
                    var nested = property as MemberExpression;
                    var fxn = nestedFields.GetOrDefault(nested.Member.Name) ?? Enumerable.Empty<string>();
                    var fxns = fxn.ToList();
                    var ttype = property.Type;
                    var typeResult = ttype.UnwrapNullableType();

                    if (fxns.Count != 0)
                    {
                        if (typeResult.IsArray && typeResult.HasElementType)
                        {
                            var fm = typeResult.GetElementType();
                            if (fm.CheckIsPrimitive())
                            {
                                return Expression.Bind(((MemberExpression)property).Member, property);
                            }

                            var nestedExp = typeof(EfCoreQueryableExtensions)
                                .GetMethod(nameof(ApplyNestedSelection), BindingFlags.Public | BindingFlags.Static)
                                .MakeGenericMethod(fm).Invoke(null, [fxns, nestedFields]);

                            var selectExp = Expression.Call(typeof(Enumerable).GetMethods()
                                    .First(m => m.Name == "Select" && m.GetParameters().Length == 2)
                                    .MakeGenericMethod(fm, fm),
                                nested,
                                (Expression)nestedExp);

                            var toListExp = typeof(Enumerable).GetMethod(nameof(Enumerable.ToArray))
                                .MakeGenericMethod(fm);

                            return Expression.Bind(((MemberExpression)property).Member,
                                Expression.Call(toListExp, selectExp));
                        }

                        if (typeResult.IsGenericType && (typeResult.IsAssignableToGenericType(typeof(ICollection<>)) ||
                            typeResult.GetGenericTypeDefinition() == typeof(List<>)))
                        {
                            var typeItem = typeResult.GetGenericArguments()[0];
                            if (typeItem.CheckIsPrimitive())
                            {
                                return Expression.Bind(((MemberExpression)property).Member, property);
                            }

                            var nestedExp = typeof(EfCoreQueryableExtensions)
                                .GetMethod(nameof(ApplyNestedSelection), BindingFlags.Public | BindingFlags.Static)
                                .MakeGenericMethod(typeItem).Invoke(null, [fxns, nestedFields]);

                            var selectExp = Expression.Call(typeof(Enumerable).GetMethods()
                                    .First(m => m.Name == "Select" && m.GetParameters().Length == 2)
                                    .MakeGenericMethod(typeItem, typeItem),
                                nested,
                                (Expression)nestedExp);

                            Log.Debug("Select {ex}", selectExp);
                            var toListExp = typeof(Enumerable).GetMethod(nameof(Enumerable.ToList))
                                .MakeGenericMethod(typeItem);

                            return Expression.Bind(((MemberExpression)property).Member,
                                Expression.Call(toListExp, selectExp));
                        }

                        if (typeResult.CheckIsPrimitive())
                        {
                            return Expression.Bind(((MemberExpression)property).Member, property);
                        }

                        var body = typeof(EfCoreQueryableExtensions)
                            .GetMethod(nameof(ApplyBindNestedSelection), BindingFlags.Public | BindingFlags.Static)
                            .MakeGenericMethod(typeResult).Invoke(null, [property, fxns, nestedFields]);
                        return Expression.Bind(((MemberExpression)property).Member, (Expression)body);
                    }

                    return Expression.Bind(((MemberExpression)property).Member, property);
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, " Member {Prp}", field);
                    return null;
                }
            }).Where(e => e != null).Select(e => e);

        // Func<T, T> keeps the element type unchanged, matching the Select<T, T> the caller
        // builds.
        var selector =
            Expression.Lambda<Func<T, T>>(Expression.MemberInit(Expression.New(typeof(T)), bindings.ToList()),
                xParameter);
        return selector;
    }

    /// <summary>
    /// Params-array form of ApplyFieldSelection.
    /// </summary>
    public static IQueryable<object> ApplyFieldSelectionV1<TEntity>(
        this IQueryable<TEntity> query,
        params string[] fields)
    {
        return query.ApplyFieldSelection(fields);
    }

    /// <summary>
    /// Projects into a new TEntity assigning only the listed members from the source; there is no
    /// nested trimming and no logging.
    /// </summary>
    public static IQueryable<object> ApplyFieldSelection<TEntity>(
        this IQueryable<TEntity> query,
        IEnumerable<string> fields)
    {
        var xParameter = Expression.Parameter(typeof(TEntity), "x");
        Expression param = xParameter;
        var bindings = fields
            .Select(field =>
            {
                try
                {
                    // Binds the last member of the path to the value read along the whole path.
                    var property = field.Split(".").Aggregate(param, Expression.Property);
                    return Expression.Bind(((MemberExpression)property).Member, property);
                }
                catch
                {
                    // A path that does not resolve is dropped silently.
                    return null;
                }
            })
            .Where(e => e != null)
            .Select(e => e);

        // Expression.New needs a public parameterless constructor on TEntity.
        var selector = Expression.Lambda<Func<TEntity, object>>(
            Expression.MemberInit(
                Expression.New(typeof(TEntity)), bindings.ToList()), xParameter);
        return query.Select(selector);
    }

    /// <summary>
    ///     Apply a dynamic field selection to an IQueryable source with the target result as an dynamic object
    ///     The `forceMapObjectTarget` is use in the cases where the target result contains nested objects and the fields
    ///     have not containing '.' nested access, alias the fields as
    ///     Field    => TargetedField (alias as)
    ///     "Addresss" => "Address
    ///     "Address.City" => "City.CustomerName",
    ///     "Status.Status"  => "Status" or "IsActive" => "IsActive"
    ///     The last examples will raw map the src (EF/DB) type to targeted
    ///     type. For instance the `Status.Status` path is bind to a string
    ///     the `IsActive` is a bool
    ///     "ID" => "CustomerID",
    ///     "CustomerName" => "CustomerName"
    /// </summary>
    /// <param name="query"></param>
    /// <param name="fields"></param>
    /// <param name="arrayFields"></param>
    /// <param name="forceMapObjectTarget"></param>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="T2"></typeparam>
    /// <returns></returns>
    public static IQueryable<T2> ApplyFieldSelectionWithAlias<T, T2>(
        this IQueryable<T> query,
        IDictionary<string, string> fields, IDictionary<string, string[]> arrayFields = null,
        bool forceMapObjectTarget = false)
    {
        // Builds x => new T2 { Alias = x.Path, ... } from the key-to-alias map, plus one object[]
        // member per array field. Example: "ID" => "CustomerID" gives CustomerID = x.ID.
        var xParameter = Expression.Parameter(typeof(T), "x");
        Expression param = xParameter;

        var bindings = fields
            .Select(field =>
            {
                try
                {
                    // The key is the source path read from T; the value names the property set on
                    // T2.
                    var property = field.Key.Split(".").Aggregate(param, Expression.Property);
                    // Boxing to object lets any source type fill an object-typed target property;
                    // without it the source type must be assignable to the target property's type,
                    // or Bind throws and the field is skipped.
                    var castedProperty = forceMapObjectTarget ? Expression.Convert(property, typeof(object)) : property;
                    // Expression.Property on a throwaway New(T2) is used only to look up T2's
                    // member by name; it throws when T2 has no such property.
                    return Expression.Bind(
                        Expression.Property(Expression.New(typeof(T2)), field.Value).Member,
                        castedProperty);
                }
                catch (Exception exception)
                {
                    // A failed field is logged and left out; the other fields still project.
                    Log.Warning(exception, "Error binding field: {FieldKey} -> {FieldValue}", field.Key, field.Value);

                    return null;
                }
            })
            .Where(e => e != null)
            .Select(e => e)
            .ToList();

        // Bindings were materialised with ToList so array bindings can be appended.
        if (arrayFields != null)
        {
            foreach (var item in arrayFields)
            {
                try
                {
                    // Select is lazy, so the paths resolve inside NewArrayInit below; a bad path
                    // there throws within this try and drops the whole array field, not just one
                    // element.
                    var p = item.Value.Select(field =>
                    {
                        var property = field.Split(".").Aggregate(param, Expression.Property);
                        return Expression.Convert(property, typeof(object));
                    });

                    // Example: "Tags": ["Name", "Address.City"] gives Tags = new object[] {
                    // (object)x.Name, (object)x.Address.City }.
                    var newarray = Expression.NewArrayInit(typeof(object), p);

                    var mem = Expression.Property(Expression.New(typeof(T2)), item.Key).Member;
                    bindings.Add(Expression.Bind(mem, newarray));
                }
                catch (Exception exception)
                {
                    Log.Warning(exception, "Error binding array field: {ArrayFieldKey}", item.Key);
                }
            }
        }

        // Expression.New needs a public parameterless constructor on T2, and the emitted class
        // from CustomCreateRunTimeType has the default one.
        var selector = Expression.Lambda<Func<T, T2>>(
            Expression.MemberInit(
                Expression.New(typeof(T2)), bindings.ToList()), xParameter);
        return query.Select(selector);
    }

    /// <summary>
    /// Applies a FilterRuleSet tree as one Where clause; when no predicate can be built the query
    /// is returned unchanged.
    /// </summary>
    public static IQueryable<TEntity> ApplyFiltersByFilterRuleSet<TEntity>(this IQueryable<TEntity> source,
        FilterRuleSet filters)
        where TEntity : class
    {
        var predicate = filters.ApplyGroupFilter<TEntity>();
        Console.WriteLine(predicate);
        if (predicate != null)
        {
            source = source.Where(predicate);
        }

        return source;
    }

    /// <summary>
    /// Folds a rule set into one predicate, recursing into nested rule sets. Every rule at this
    /// level is joined with the set's single Condition. Example: Condition "or" with rules A and a
    /// nested "and" set of B and C gives A or (B and C). Returns null for a null or empty set, or
    /// when no rule builds.
    /// </summary>
    public static Expression<Func<TEntity, bool>>? ApplyGroupFilter<TEntity>(this FilterRuleSet filters)
        where TEntity : class
    {
        if (filters == null || filters.Rules.Count == 0)
        {
            return null;
        }

        var groupedFilters = new List<Expression<Func<TEntity, bool>>>();
        // The condition string is parsed once and applies to every join at this level.
        var logicOperationType = filters.Condition.GetLogicExpressionType();
        foreach (var rule in filters.Rules)
        {
            try
            {
                // The rule is a protobuf oneof: either a nested rule set or a leaf rule.
                if (rule.ValueCase == ValueOneofCase.RuleSet)
                {
                    var predicate = rule.RuleSet.ApplyGroupFilter<TEntity>();
                    if (predicate != null)
                    {
                        groupedFilters.Add(predicate);
                    }
                }
                else
                {
                    // Leaf rules go through the same PredicateBuilder as the flat filters.
                    var predicate = PredicateBuilder.Build<TEntity>(rule.Rule.Field, rule.Rule.Operator,
                        rule.Rule.Value);
                    if (predicate != null)
                    {
                        groupedFilters.Add(predicate);
                    }
                }
            }
            catch (Exception ex)
            {
                // A rule that throws is logged and skipped, so the other rules still apply.
                Log.Logger.Warning("ApplyGroupFilter ex {msg} {trace}", ex.Message, ex.StackTrace);
                // ignore
            }
        }

        if (!groupedFilters.Any())
        {
            return null;
        }

        // Joins proceed left to right in rule order, each one using the set's condition.
        var combinedPredicate = groupedFilters.First();
        for (var i = 1; i < groupedFilters.Count; i++)
        {
            var predicate = groupedFilters[i];
            combinedPredicate = logicOperationType switch
            {
                LogicExpressionType.And or LogicExpressionType.And2 => combinedPredicate.AndAlso(predicate,
                    logicOperationType),
                LogicExpressionType.Or or LogicExpressionType.Or2 => combinedPredicate.OrElse(predicate,
                    logicOperationType),
                LogicExpressionType.Xor or LogicExpressionType.Xor2 => combinedPredicate.Xor(predicate,
                    logicOperationType),
                _ => combinedPredicate.And(predicate, LogicExpressionType.And)
            };
        }

        return combinedPredicate;
    }

    /// <summary>
    /// Case-insensitive parse of the condition text; a null or unrecognised value falls back to
    /// And.
    /// </summary>
    private static LogicExpressionType GetLogicExpressionType(this string condition)
    {
        return Enum.TryParse<LogicExpressionType>(condition, true, out var logicalType)
            ? logicalType
            : LogicExpressionType.And;
    }
}

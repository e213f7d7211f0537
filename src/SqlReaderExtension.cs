/*
 * Turns the rows of a DbDataReader into lists of string-keyed dictionaries or
 * BBCommonExpandedObject instances. It does this by building LINQ expression trees whose
 * per-column entries call the reader's GetValue and IsDBNull through cached MethodInfo fields,
 * looping on Read until it returns false. The static builders produce a loop that re-invokes a
 * per-row schema expression against the live reader, and one of these loops is compiled once into
 * a shared delegate when the type initializes. ReadDbDataReaderResults instead reads column names
 * and types once and compiles a fresh loop on every call. A helper regroups a flat row whose keys
 * use a dotted prefix into one inner dictionary per prefix.
 */
using System.Collections.Concurrent;
using System.Data;
using System.Linq.Expressions;
using System.Reflection;
using BuildingBlocks.SettingLoader;
using Serilog;


namespace BuildingBlocks.ServiceContracts;

// https://learn.microsoft.com/en-us/dotnet/fsharp/tutorials/type-providers/cache-the-schema

public static class SqlReaderExtension
{
    /// <summary>
    /// Resolved once by reflection and embedded as method calls in the generated trees; First
    /// throws during type initialization if no overload of GetValue takes a single int.
    /// </summary>
    public static readonly MethodInfo DbDataReaderGetValueByInt = typeof(System.Data.Common.DbDataReader)
        .GetMethods()
        .Where(m => m.Name == "GetValue" && m.GetParameters().Length == 1 && !m.IsGenericMethod &&
                    m.GetParameters()[0].ParameterType == typeof(int)).First();

    /// <summary>
    /// Also filtered on the bool return type, so only the IsDBNull(int) instance overload
    /// qualifies; generated code uses it to choose between the column value and a typed default.
    /// </summary>
    public static readonly MethodInfo DbDataReaderIsDbNullByInt = typeof(System.Data.Common.DbDataReader).GetMethods()
        .Where(m => m.Name == "IsDBNull" && m.GetParameters().Length == 1 && !m.IsGenericMethod &&
                    m.GetParameters()[0].ParameterType == typeof(int) && m.ReturnType == typeof(bool)).First();

    /// <summary>
    /// This is the open generic GetFieldValue&lt;T&gt;(int) definition, which must be closed with
    /// MakeGenericMethod before an expression tree can call it.
    /// </summary>
    public static readonly MethodInfo DbDataReaderGetFieldValueByInt = typeof(System.Data.Common.DbDataReader)
        .GetMethods()
        .Where(m => m.Name == "GetFieldValue" && m.GetParameters().Length == 1 && m.IsGenericMethod &&
                    m.GetGenericArguments().Length == 1 &&
                    m.GetParameters()[0].ParameterType == typeof(int)).First();

    /// <summary>
    /// The generated loops call Read before each mapping and break once it returns false, so the
    /// reader is consumed to the end of its current result set.
    /// </summary>
    public static readonly MethodInfo DbDataReaderRead = typeof(System.Data.Common.DbDataReader).GetMethods()
        .Where(m => m.Name == "Read" && m.GetParameters().Length == 0 && !m.IsGenericMethod &&
                    m.ReturnType == typeof(bool)).First();


    // extension method is located in System.Data.Common
    public static readonly MethodInfo isRowColumnNullableValue = typeof(System.Data.DataReaderExtensions)
        .GetMethod("IsDBNull");

    /// <summary>
    /// Builds a lambda that maps the reader's current row to a new dictionary through a collection
    /// initializer, with one Add per column keyed by the column name read from this reader now.
    /// Column count, names and types are baked in as constants, so the lambda fits only readers
    /// with the same schema. Two columns with the same name make Add throw when the lambda runs.
    /// </summary>
    public static Expression<Func<System.Data.Common.DbDataReader, System.Collections.Generic.Dictionary<string, object>>> GetDbDataReaderMappingSchemaExpression(this System.Data.Common.DbDataReader reader)
    {
        ParameterExpression parameter = Expression.Parameter(typeof(System.Data.Common.DbDataReader), "x");
        // Create an expression that initializes a new Dictionary<string, object> object.
        var dictTypeExpression = typeof(System.Collections.Generic.Dictionary<string, object>);
        var dictIniExpression = Expression.New(dictTypeExpression); // this is constructor for dictionary object
        var addMethodInfo = dictTypeExpression.GetMethod("Add");
        var dictListInitExpressions = new System.Collections.Generic.List<ElementInit>();
        for (var index = 0; index < reader.FieldCount; index++)
        {
            // Iterate through all the columns of the current result set
            var name = reader.GetName(index);
            var fieldType = reader.GetFieldType(index);
            var nameExpr = Expression.Constant(name, typeof(string));
            var indexExpr = Expression.Constant(index, typeof(int));

            var getValueExpr = Expression.Call(parameter, DbDataReaderGetValueByInt, indexExpr);
            // TypeAs boxes the typed default so both branches share the object type GetValue
            // returns; a null int column yields a boxed 0, a null decimal a boxed 0m, and a null
            // string column null.
            Expression valueExpr = Expression.Condition(Expression.IsTrue(Expression.Call(parameter, DbDataReaderIsDbNullByInt, indexExpr)), 
                Expression.TypeAs(Expression.Default(fieldType), typeof(object)), getValueExpr);
            // store column name and value into dict             
            dictListInitExpressions.Add(Expression.ElementInit(addMethodInfo, nameExpr, valueExpr));
        }

        // With zero columns the initializer has no Add calls and the lambda returns an empty
        // dictionary.
        return Expression.Lambda<Func<System.Data.Common.DbDataReader,
            System.Collections.Generic.Dictionary<string, object>>>(Expression.ListInit(dictIniExpression, dictListInitExpressions),
            parameter);
    }

    /// <summary>
    /// Builds a whole-reader lambda: a block declares result, assigns a new list, then loops
    /// calling Read, adding a row while it returns true; otherwise Break leaves the loop carrying
    /// result, which becomes the block's and so the lambda's value. Each row's element comes from
    /// invoking a call to GetDbDataReaderMappingSchemaExpression with the same reader, so the
    /// per-row mapping expression is rebuilt from the reader's schema on every row rather than
    /// fixed when this tree is built.
    /// </summary>
    public static Expression<Func<System.Data.Common.DbDataReader, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>> GetDbDataReaderReadResultsExpression()
    {
        var readerParameterExpression = Expression.Parameter(typeof(System.Data.Common.DbDataReader), "x");
        // GetMethod by name alone resolves because this class declares one method with that name;
        // adding an overload would make the lookup ambiguous and throw.
        var callExpr = Expression.Call(typeof(SqlReaderExtension).GetMethod("GetDbDataReaderMappingSchemaExpression"), readerParameterExpression);
        var dataListType = typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>);
        var resultExpr = Expression.Variable(dataListType, "result");
        var resultIniExpr = Expression.Assign(resultExpr, Expression.New(dataListType));
        // The label is typed as the list so Break can carry result out as the value of the loop.
        var breakLabel = Expression.Label(dataListType);
        var listAddMethodInfo = dataListType.GetMethod("Add");

       var dataList = Expression.Lambda<Func<System.Data.Common.DbDataReader, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>>(
            Expression.Block(new[] { resultExpr },
                resultIniExpr,
                Expression.Loop(
                    Expression.IfThenElse(
                        Expression.IsTrue(Expression.Call(readerParameterExpression, DbDataReaderRead)),
                    Expression.Call(resultExpr, listAddMethodInfo, Expression.Invoke(callExpr, readerParameterExpression)),
                Expression.Break(breakLabel, resultExpr, dataListType)), breakLabel)),
            readerParameterExpression);
        
       return dataList;
    }

    /// <summary>
    /// Same per-column mapping as GetDbDataReaderMappingSchemaExpression, but the initializer
    /// targets a new BBCommonExpandedObject. Add is taken from IDictionary&lt;string, object&gt;,
    /// so each column becomes an entry through that interface's Add, and the type must expose it
    /// for ListInit to accept the initializer.
    /// </summary>
    public static Expression<Func<System.Data.Common.DbDataReader, BBCommonExpandedObject>> GetDbDataReaderMappingBBCommonExpandedObjectExpression(this System.Data.Common.DbDataReader reader)
    {
        ParameterExpression parameter = Expression.Parameter(typeof(System.Data.Common.DbDataReader), "x");
        // Create an expression that initializes a new BBCommonExpandedObject object.
        var dictTypeExpression = typeof(BBCommonExpandedObject);
        var addMethodInfo = typeof(System.Collections.Generic.IDictionary<string, object>).GetMethod("Add");
        var dictListInitExpressions = new System.Collections.Generic.List<ElementInit>();
        for (var index = 0; index < reader.FieldCount; index++)
        {
            // Iterate through all the columns of the current result set
            var name = reader.GetName(index);
            var fieldType = reader.GetFieldType(index);
            var nameExpr = Expression.Constant(name, typeof(string));
            var indexExpr = Expression.Constant(index, typeof(int));

            var getValueExpr = Expression.Call(parameter, DbDataReaderGetValueByInt, indexExpr);
            Expression valueExpr = Expression.Condition(Expression.IsTrue(Expression.Call(parameter, DbDataReaderIsDbNullByInt, indexExpr)), 
                Expression.TypeAs(Expression.Default(fieldType), typeof(object)), getValueExpr);
            // store column name and value into dict             
            dictListInitExpressions.Add(Expression.ElementInit(addMethodInfo, nameExpr, valueExpr));
        }

        return Expression.Lambda<Func<System.Data.Common.DbDataReader,
            BBCommonExpandedObject>>(Expression.ListInit(Expression.New(dictTypeExpression), dictListInitExpressions),
            parameter);
    }

    /// <summary>
    /// Counterpart of GetDbDataReaderReadResultsExpression that collects BBCommonExpandedObject
    /// rows, again rebuilding the per-row mapping from the live reader through an invoked call for
    /// every row that Read yields.
    /// </summary>
    public static Expression<Func<System.Data.Common.DbDataReader, System.Collections.Generic.List<BBCommonExpandedObject>>> GetDbDataReaderReadToBBCommonExpandedObjectExpression()
    {
        var readerParameterExpression = Expression.Parameter(typeof(System.Data.Common.DbDataReader), "x");
        var callExpr = Expression.Call(typeof(SqlReaderExtension).GetMethod("GetDbDataReaderMappingBBCommonExpandedObjectExpression"), readerParameterExpression);
        var dataListType = typeof(List<BBCommonExpandedObject>);
        var resultExpr = Expression.Variable(dataListType, "result");
        var resultIniExpr = Expression.Assign(resultExpr, Expression.New(dataListType));
        var breakLabel = Expression.Label(dataListType);
        var listAddMethodInfo = dataListType.GetMethod("Add");

        var dataList = Expression.Lambda<Func<System.Data.Common.DbDataReader, List<BBCommonExpandedObject>>>(
            Expression.Block(new[] { resultExpr },
                resultIniExpr,
                Expression.Loop(
                    Expression.IfThenElse(
                        Expression.IsTrue(Expression.Call(readerParameterExpression, DbDataReaderRead)),
                        Expression.Call(resultExpr, listAddMethodInfo, Expression.Invoke(callExpr, readerParameterExpression)),
                        Expression.Break(breakLabel, resultExpr, dataListType)), breakLabel)),
            readerParameterExpression);
        
        return dataList;
    }

    /// <summary>
    /// Shared delegate compiled once from _readerMappingExpression; each call drains the given
    /// reader's current result set into a new list.
    /// </summary>
    public static Func<System.Data.Common.DbDataReader, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>> GetDbDataReaderMappingFunc
    {
        
        get { return _dataMappingFunc; }
    }

    /// <summary>
    /// Exposes the uncompiled tree behind GetDbDataReaderMappingFunc.
    /// </summary>
    public static Expression<Func<System.Data.Common.DbDataReader, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>> GetDbDataReaderMappingExpression
    {
        get { return _readerMappingExpression; }
    }

    /// <summary>
    /// Static initializers run in textual order, so this field must stay below the MethodInfo
    /// fields the builder reads and above _dataMappingFunc, which compiles it; reordering would
    /// leave a null during type initialization and make the type throw on first use.
    /// </summary>
    private static readonly Expression<Func<System.Data.Common.DbDataReader, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>> _readerMappingExpression = GetDbDataReaderReadResultsExpression();

    private static readonly Func<System.Data.Common.DbDataReader, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>
        _dataMappingFunc = _readerMappingExpression.Compile();

    /// <summary>
    /// True when the row's value under key is null or DBNull.Value; a key that is not a column of
    /// the row's table makes the DataRow indexer throw.
    /// </summary>
    public static bool IsNullableValue(DataRow x, string key) => x[key] == null || x[key] == DBNull.Value;

    /// <summary>
    /// Unlike the static builders, this reads the column names and types once, inlines the
    /// dictionary initializer into the Read loop, then compiles the tree and runs it immediately on
    /// this reader. Every call pays a fresh compile, and rows are consumed to the end of the
    /// current result set; an empty result set returns an empty list.
    /// </summary>
    public static List<Dictionary<string, object>> ReadDbDataReaderResults(this System.Data.Common.DbDataReader reader)
    {
        var readerParameterExpression = Expression.Parameter(typeof(System.Data.Common.DbDataReader), "x");
        // Define the expression for the outer List
        var outerDataListType = typeof(System.Collections.Generic.List<Dictionary<string, object>>);
        var innerDictType = typeof(System.Collections.Generic.Dictionary<string, object>);


        var resultExpr = Expression.Variable(outerDataListType, "result");
        var resultIniExpr = Expression.Assign(resultExpr, Expression.New(outerDataListType));
        var breakLabel = Expression.Label(outerDataListType);
        var dictAddMethodInfo = innerDictType.GetMethod("Add");
        var listAddMethodInfo = outerDataListType.GetMethod("Add");
        var iniListExpressions = new System.Collections.Generic.List<ElementInit>();
        
        // continues initialization statements : new List<Dictionary<string, object>> -> new Dictionary<string, object>( ("x", var0), ("f", var1)...)
       for (var index =0; index < reader.FieldCount; index++)
       {
           // Iterate through all the columns of the current result set
           var name = reader.GetName(index);
           var fieldType = reader.GetFieldType(index);
           // Create an expression that retrieves the value of the current column
           var nameExpr = Expression.Constant(name, typeof(string));
           var indexExpr = Expression.Constant(index, typeof(int));

           var getValueExpr = Expression.Call(readerParameterExpression, DbDataReaderGetValueByInt, indexExpr);
           Expression valueExpr;
           // Comparing IsDBNull's result with true works the same as IsTrue in the other builders;
           // a null cell becomes the boxed default of the column type.
           valueExpr = Expression.Condition(Expression.Equal(Expression.Call(readerParameterExpression, DbDataReaderIsDbNullByInt, indexExpr),
               Expression.Constant(true, typeof(bool))), Expression.TypeAs(Expression.Default(fieldType), typeof(object)), getValueExpr);
           iniListExpressions.Add(Expression.ElementInit(dictAddMethodInfo, nameExpr, valueExpr));
       }

       var dataList = Expression.Lambda<Func<System.Data.Common.DbDataReader, List<Dictionary<string, object>>>>(
           Expression.Block(new[] { resultExpr },
               resultIniExpr,
           Expression.Loop(
               Expression.IfThenElse(
                   Expression.IsTrue(Expression.Call(readerParameterExpression, DbDataReaderRead)),
                   Expression.Call(resultExpr, listAddMethodInfo, Expression.ListInit(Expression.New(innerDictType), iniListExpressions)),
                   Expression.Break(breakLabel, resultExpr, outerDataListType)), breakLabel)),
           readerParameterExpression);

       // Runs the compiled loop now, so the list is fully built before any logging happens.
       var dataResultList = dataList.Compile().Invoke(reader);
       // The level check skips the per-row logging loop entirely when Debug is off.
       if (Log.IsEnabled(Serilog.Events.LogEventLevel.Debug))
       {
           foreach (var data in dataResultList)
           {
               // When Debug level is enabled, each row's keys are written to the log.
               Log.Debug("Data Keys: {Keys}", data.Keys.ToArray());
           }
       }
       
       return dataResultList;
    }


    /// <summary>
    /// To be used in higher-order function projection, simple select mapping.<br/>
    /// - the pattern has to be the same in source with or without dot - "principal.uuid".<br/>
    /// - columns with same key but in different object are grouped to be sub0object and insert into output <br/>
    /// - shouldn't reset the general_object otherwise cause column count mismatch error<br/>
    /// </summary>
    public static Dictionary<string, Dictionary<string, object>> ConvertToMultiObjectInSingleRowSplitByDot(this Dictionary<string, object> val)
    {
        // Each key is split at its first dot: "principal.uuid" goes to group "principal" with key
        // "uuid", while a key with no dot goes to group "Unknown". The outer result and every
        // inner dictionary compare keys ignoring case.
        var result = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
        var nestedMap = new List<Tuple<string,string, object>>();
        foreach ( var entry in val)
        {
            if (!entry.Key.Contains('.'))
            {
                nestedMap.Add(new("Unknown", entry.Key, entry.Value));
            }
            else
            {
                // Only the first dot counts, so "a.b.c" gives group "a" with key "b.c", and a
                // leading dot gives an empty group name.
                var sep = entry.Key.IndexOf('.');
                nestedMap.Add(new(entry.Key.Substring(0, sep), entry.Key[(sep + 1)..], entry.Value));
            }
        }
        
        // GroupBy and the intermediate ToDictionary compare group names case-sensitively, so
        // "P.id" and "p.name" form two groups; writing both into the case-insensitive result by
        // indexer lets the later group replace the earlier one.
        foreach (var groupResult in nestedMap.GroupBy(e => e.Item1)
                     .Select(e => new GroupedValues<string, List<KeyedValue<string, object>>>(e.Key, e.Select(x => new KeyedValue<string, object>(x.Item2, x.Item3)).ToList()))
                     .ToDictionary(e => e.Key, v => v.val))
        {
            // The inner ToDictionary ignores case, so keys such as "p.Id" and "p.id" in one group
            // collide and throw ArgumentException.
            result[groupResult.Key] = 
                groupResult.Value.ToDictionary(e => e.k, v => v.v, StringComparer.OrdinalIgnoreCase); // this would not work on multi-level difference (principal.children)
        }
        
       
        
        // Example: {"id": 1, "principal.uuid": u} returns {"Unknown": {"id": 1}, "principal":
        // {"uuid": u}}, and an empty input returns an empty result.
        return result;
    }
    

    
}

/// <summary>
/// Pairs a group name with its collected entries, serving as the intermediate element when dotted
/// keys are regrouped.
/// </summary>
public record GroupedValues<TKey, TValue>(TKey Key, TValue val);

/// <summary>
/// Holds one inner key and its value before they are placed into a group's dictionary.
/// </summary>
public record KeyedValue<TKey, TValue>(TKey k, TValue v);

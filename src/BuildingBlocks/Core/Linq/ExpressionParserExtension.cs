/*
 * Turns small text languages into LINQ expression trees. Filter strings are tokenized by a
 * source-generated regex, reordered into postfix by a shunting-yard pass and folded on a stack
 * into a Func<T, bool> lambda; arithmetic selector strings follow the same path through
 * ParseSelectExpression. Group-by specs with groupBy, let and expression sections become a
 * Queryable.GroupBy call keyed by a runtime-generated class, yielding either another generated
 * class or a Dictionary<string, object> per group. The static constructor first caches the
 * Enumerable aggregate, Select and Where MethodInfos the builders look up by type, and registers
 * the IAggregate types that let sections name.
 */
using System.Collections.Concurrent;
using System.Dynamic;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using BuildingBlocks.Core.Model;
using BuildingBlocks.Core.Reflection.RunTimeTypes;
using BuildingBlocks.ServiceContracts;
using BuildingBlocks.Validation.Extensions;
using Humanizer;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Struct = Google.Protobuf.WellKnownTypes.Struct;
using Value = Google.Protobuf.WellKnownTypes.Value;

namespace BuildingBlocks.Core.Linq;

public static partial class ExpressionParserExtension
{
    /// <summary>
    /// Pattern for field-operator-value triples joined by and/or and parentheses, where the value
    /// side may also be another x. member. It is built once from the source-generated
    /// MyFilterParserRegex, so no regex parsing happens per call.
    /// </summary>
    static readonly Regex _filterParserRegex = MyFilterParserRegex();

    /// <summary>
    /// Built from MyFilterParserRegexV6; this is the tokenizer ParserFilterExpression runs over
    /// every filter. Each match carries one named group whose name (and, not, lte, field, digit,
    /// add and so on) becomes the token kind, so the constants below must spell those group names
    /// exactly for the parser's switch to recognise them.
    /// </summary>
    public static readonly Regex FilterParserRegexV5 = MyFilterParserRegexV6();

    #region Const

    /// <summary>
    /// Each constant equals a named group in the filter or aggregate regexes.
    /// ParserFilterExpression, EvaluateFilterPostfix and ParseSelectExpression switch on
    /// ExpressionParserItem.Name, which is the group name, so renaming a constant without renaming
    /// its group makes that token fall through the switch without any error.
    /// </summary>
    public const string digit = "digit";

    /// <summary>
    /// Group names for date, time and date-time literals; only the MyFilterParserRegexV7 pattern
    /// defines groups with these names.
    /// </summary>
    public const string date_val = "date_val";

    public const string time_val = "time_val";

    public const string date_time_val = "date_time_val";

    /// <summary>
    /// Arithmetic token names. The token's Value (+, -, *, / or ??), not its name, is what keys the
    /// Precedence table and is pushed onto the operator stack.
    /// </summary>
    public const string add = "add";

    public const string sub = "sub";

    public const string divided = "divided";

    public const string mal = "mal";

    /// <summary>
    /// Parenthesis tokens; both shunting-yard passes push a literal "(" onto the operator stack on
    /// opening and pop back to it on closing.
    /// </summary>
    public const string opening = "opening";

    public const string closing = "closing";

    public const string colCase = "colCase";

    /// <summary>
    /// Quoted literals: str is single-quoted and reqStr double-quoted. The V6 tokenizer captures
    /// the quotes together with the text, so the parsers trim them off before building the
    /// constant.
    /// </summary>
    public const string str = "str";

    public const string reqStr = "reqStr";

    public const string fal = "fal";

    public const string tru = "tru";

    /// <summary>
    /// valueField is a member path on the right-hand side of a comparison, field a member path
    /// anywhere; field is the only group name the V6 tokenizer gives to member paths.
    /// </summary>
    public const string valueField = "valueField";

    public const string field = "field";

    /// <summary>
    /// Comparison operator names; they are passed unchanged to PredicateBuilder.MakeComparisonV2 as
    /// the operation to build.
    /// </summary>
    public const string lt = "lt";

    public const string lte = "lte";

    public const string gt = "gt";

    public const string gte = "gte";

    public const string eq = "eq";

    public const string ne = "ne";

    public const string contains = "contains";

    public const string startsWith = "startsWith";

    public const string endsWith = "endsWith";

    public const string notContains = "notContains";

    public const string notStartsWith = "notStartsWith";

    public const string notEndsWith = "notEndsWith";

    /// <summary>
    /// Logical connectives; the filter parser gives both the same priority, so a chain of them
    /// folds from left to right.
    /// </summary>
    public const string and = "and";

    public const string or = "or";

    /// <summary>
    /// A null literal; the filter parser types it after the most recent field so both comparison
    /// operands share one type.
    /// </summary>
    public const string nil = "nil";

    /// <summary>
    /// Set membership: "in" and "nin" are the literal group names, paired with an inValues bracket
    /// list on the right side.
    /// </summary>
    public const string isIn = "in";

    public const string notIn = "nin";
    /// <summary>
    /// Prefix negation; EvaluateFilterPostfix applies it to a single boolean operand.
    /// </summary>
    public const string notOp = "not";

    public const string inValues = "inValues";

    /// <summary>
    /// A now/today token followed by a member path such as today.date; the filter parser turns it
    /// into a clock value taken when the filter is parsed.
    /// </summary>
    public const string today = "today";

    /// <summary>
    /// Group names for date_diff calls with two comma-separated arguments, defined in the
    /// MyFilterParserRegexV7 pattern.
    /// </summary>
    public const string date_diff_second = "date_diff_second";

    public const string date_diff_minute = "date_diff_minute";

    public const string date_diff_hour = "date_diff_hour";

    public const string date_diff_day = "date_diff_day";

    public const string date_diff_month = "date_diff_month";

    public const string date_diff_year = "date_diff_year";

    #endregion

    /// <summary>
    /// Matches group names that contain a digit. .NET names unnamed capture groups by number ("0"
    /// for the whole match, then "1", "2" for plain parentheses), so filtering these out leaves
    /// only named groups as tokens; a named group whose name held a digit would be dropped as well.
    /// </summary>
    public static readonly Regex IsDigital = new("\\d{1,}", RegexOptions.Compiled);

    /// <summary>
    /// Registry of concrete, non-generic IAggregate classes by simple name, compared without regard
    /// to letter case. GetOrAdd keeps the first type registered under a name, so a later class
    /// sharing that simple name is ignored.
    /// </summary>
    public static readonly ConcurrentDictionary<string, Type> NameTypes = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Same registry keyed by namespace-qualified name; GetLetVariable falls back to it when the
    /// simple name is not found. A type without a FullName is stored under its simple name.
    /// </summary>
    public static readonly ConcurrentDictionary<string, Type> FullNameTypes = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Maps both a sequence type and its element type to the non-generic Enumerable.Sum overload,
    /// so Sum(IEnumerable&lt;int&gt;) is found under typeof(IEnumerable&lt;int&gt;) and under
    /// typeof(int). The group-by builders look it up by the running chain's type, which after a
    /// Select is IEnumerable&lt;R&gt;.
    /// </summary>
    public static readonly Dictionary<Type, MethodInfo> SumFunctionAggregatorTypes;

    /// <summary>
    /// Maps a selector's result type R to the open generic Sum&lt;TSource&gt;(source,
    /// Func&lt;TSource, R&gt;) definition; callers close it with MakeGenericMethod(letType) before
    /// building the call.
    /// </summary>
    public static readonly Dictionary<Type, MethodInfo> SumV2FunctionAggregatorTypes;

    /// <summary>
    /// Max counterparts of the two Sum tables; element types missing from them are served by
    /// MaxFunction or MaxResultFunction in the builders.
    /// </summary>
    public static readonly Dictionary<Type, MethodInfo> MaxFunctionAggregatorTypes;

    public static readonly Dictionary<Type, MethodInfo> MaxV2FunctionAggregatorTypes;

    /// <summary>
    /// Min counterparts, with the same fallbacks to MinFunction and MinResultFunction.
    /// </summary>
    public static readonly Dictionary<Type, MethodInfo> MinFunctionAggregatorTypes;

    public static readonly Dictionary<Type, MethodInfo> MinV2FunctionAggregatorTypes;

    /// <summary>
    /// Average counterparts; unlike Max and Min the builders have no generic fallback for them, so
    /// unsupported types are skipped.
    /// </summary>
    public static readonly Dictionary<Type, MethodInfo> AvgFunctionAggregatorTypes;

    public static readonly Dictionary<Type, MethodInfo> AvgV2FunctionAggregatorTypes;

    /// <summary>
    /// Open generic Select whose two type arguments the builders fill with the let type and the
    /// selector's result type.
    /// </summary>
    public static readonly MethodInfo SelectFunction;

    /// <summary>
    /// Generic Max&lt;TSource&gt;(IEnumerable&lt;TSource&gt;), used for element types that have no
    /// non-generic overload, such as strings or dates.
    /// </summary>
    public static readonly MethodInfo MaxFunction;

    /// <summary>
    /// Count&lt;TSource&gt;(IEnumerable&lt;TSource&gt;) without a predicate; the builders close it
    /// over the let type.
    /// </summary>
    public static readonly MethodInfo CountFunction;

    /// <summary>
    /// Max&lt;TSource, TResult&gt;(source, selector), used when the selector's result type has no
    /// dedicated typed overload.
    /// </summary>
    public static readonly MethodInfo MaxResultFunction;

    public static readonly MethodInfo MinFunction;

    public static readonly MethodInfo MinResultFunction;

    /// <summary>
    /// Where&lt;TSource&gt;(source, Func&lt;TSource, bool&gt;); the index-taking overload is
    /// excluded by requiring a Func with two generic arguments.
    /// </summary>
    public static readonly MethodInfo WhereFunction;

    /// <summary>
    /// Operator priority for arithmetic tokens, keyed by symbol: + and - are 1, * and / are 2, ??
    /// is 3. A symbol's presence here is also how EvaluateFilterPostfix tells arithmetic apart from
    /// comparison and logic operators.
    /// </summary>
    public static readonly Dictionary<string, int> Precedence;

    /// <summary>
    /// Aggregate group names. Plain names (Sum, Max, ...) aggregate the chain as it stands;
    /// v-prefixed names carry their own selector or filter text, and GetAggregatorElementExpression
    /// relies on that lowercase 'v' to find them.
    /// </summary>
    public const string sum = "Sum";

    public const string sumV2 = "vSum";

    public const string max = "Max";

    public const string maxV2 = "vMax";

    public const string min = "Min";

    public const string minV2 = "vMin";

    public const string average = "Average";

    public const string averageV2 = "vAverage";

    public const string count = "Count";

    public const string select = "Select";

    public const string where = "Where";

    public const string vSelect = "vSelect";

    public const string vWhere = "vWhere";

    /// <summary>
    /// Runs once before any member of the class is used. A failure here, such as a duplicate key
    /// while building one of the tables, surfaces as a TypeInitializationException on every later
    /// access to the class.
    /// </summary>
    static ExpressionParserExtension()
    {
        // Collects concrete, non-generic classes implementing IAggregate from this assembly so let
        // sections can refer to them by name.
        var result = Assembly.GetExecutingAssembly().GetTypes().Where(t =>
                t.IsClass && !t.IsAbstract && !t.IsGenericType && !t.IsInterface &&
                typeof(IAggregate).IsAssignableFrom(t))
            .Where(t => t != null).Distinct().ToArray();
        for (var i = 0; i < result.Length; i++)
        {
            NameTypes.GetOrAdd(result[i].Name, result[i]);
            FullNameTypes.GetOrAdd(result[i].FullName ?? result[i].Name, result[i]);
        }

        #region funcAggregator

        // All public Enumerable.Sum overloads; the one-parameter and two-parameter shapes are
        // separated below.
        var methods = typeof(Enumerable).GetMethods().Where(m => m.Name == sum);

        // Non-generic one-argument overloads, one per numeric type: Sum(IEnumerable<int>),
        // Sum(IEnumerable<decimal?>) and so on.
        var typeMethods = methods.Where(m => m.GetParameters().Length == 1 && !m.IsGenericMethod);

        // Two passes over the same overloads: the first keys each by its parameter type
        // IEnumerable<X>, the second by X, and Concat plus ToDictionary merges them. The keys
        // never clash because a sequence type is never its own element type. Example:
        // typeof(double?) and typeof(IEnumerable<double?>) both map to Sum(IEnumerable<double?>).
        SumFunctionAggregatorTypes = typeMethods.ToDictionary(e => e.GetParameters()[0].ParameterType, v => v)
            .Concat(typeMethods.ToDictionary(e => e.GetParameters()[0].ParameterType.GetGenericArguments()[0], v => v))
            .ToDictionary(k => k.Key, v => v.Value);


        // Generic Sum<TSource>(source, selector) overloads; requiring two generic arguments on the
        // second parameter keeps Func<TSource, R> selectors, and each overload is keyed by R, the
        // second of them.
        SumV2FunctionAggregatorTypes = methods.Where(m =>
                m.GetParameters().Length == 2 && m.IsGenericMethod && m.GetGenericArguments().Length == 1 &&
                m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2)
            .ToDictionary(e => e.GetParameters()[1].ParameterType.GetGenericArguments()[1], v => v);


        // Max has a generic one-argument form with one type parameter and a selector form with
        // two; both are cached so any element type can still be maxed when the typed tables have
        // no entry for it.
        var maxMethods = typeof(Enumerable).GetMethods().Where(m => m.Name == max);

        MaxFunction = maxMethods.Where(m => m.GetParameters().Length == 1 && m.IsGenericMethod &&
                                            m.GetGenericArguments().Length == 1).First();
        MaxResultFunction = maxMethods.Where(m => m.GetParameters().Length == 2 && m.IsGenericMethod &&
                                                  m.GetGenericArguments().Length == 2).First();

        var maxTypeMethods = maxMethods.Where(m => m.GetParameters().Length == 1 && !m.IsGenericMethod);

        // Same two-way keying as the Sum table, element type first; the order does not change the
        // result because the two key sets are disjoint.
        MaxFunctionAggregatorTypes = maxTypeMethods.ToDictionary(e => e.GetParameters()[0].ParameterType.GetGenericArguments()[0], v => v)
            .Concat(maxTypeMethods.ToDictionary(e => e.GetParameters()[0].ParameterType, v => v))
            .ToDictionary(k => k.Key, v => v.Value);


        // Selector overloads Max<TSource>(source, Func<TSource, R>) keyed by R; the IComparer
        // overload is excluded because its second parameter has one generic argument, not two.
        MaxV2FunctionAggregatorTypes = maxMethods.Where(m =>
                m.GetParameters().Length == 2 && m.IsGenericMethod && m.GetGenericArguments().Length == 1 &&
                m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2)
            .ToDictionary(e => e.GetParameters()[1].ParameterType.GetGenericArguments()[1], v => v);

        // Min mirrors the Max setup: generic fallbacks first, then the typed and selector tables.
        var minMethods = typeof(Enumerable).GetMethods().Where(m => m.Name == min);

        MinFunction = minMethods.Where(m => m.GetParameters().Length == 1 && m.IsGenericMethod &&
                                            m.GetGenericArguments().Length == 1).First();
        MinResultFunction = minMethods.Where(m => m.GetParameters().Length == 2 && m.IsGenericMethod &&
                                                  m.GetGenericArguments().Length == 2).First();

        var minTypeMethods = minMethods.Where(m => m.GetParameters().Length == 1 && !m.IsGenericMethod);

        MinFunctionAggregatorTypes = minTypeMethods.ToDictionary(e => e.GetParameters()[0].ParameterType.GetGenericArguments()[0], v => v)
            .Concat(minTypeMethods.ToDictionary(e => e.GetParameters()[0].ParameterType, v => v))
            .ToDictionary(k => k.Key, v => v.Value);

        MinV2FunctionAggregatorTypes = minMethods.Where(m =>
                m.GetParameters().Length == 2 && m.IsGenericMethod && m.GetGenericArguments().Length == 1 &&
                m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2)
            .ToDictionary(e => e.GetParameters()[1].ParameterType.GetGenericArguments()[1], v => v);

        // Average gets only the typed and selector tables; no generic Average fallback is cached.
        var averageMethods = typeof(Enumerable).GetMethods().Where(m => m.Name == average);

        var averageTypeMethods = averageMethods.Where(m => m.GetParameters().Length == 1 && !m.IsGenericMethod);

        AvgFunctionAggregatorTypes = averageTypeMethods.ToDictionary(e => e.GetParameters()[0].ParameterType.GetGenericArguments()[0], v => v)
            .Concat(averageTypeMethods.ToDictionary(e => e.GetParameters()[0].ParameterType, v => v))
            .ToDictionary(k => k.Key, v => v.Value);


        AvgV2FunctionAggregatorTypes = averageMethods.Where(m =>
                m.GetParameters().Length == 2 && m.IsGenericMethod && m.GetGenericArguments().Length == 1 &&
                m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2)
            .ToDictionary(e => e.GetParameters()[1].ParameterType.GetGenericArguments()[1], v => v);

        // Parameterless Count; the predicate overload has two parameters and is excluded.
        CountFunction = typeof(Enumerable).GetMethods()
            .First(m => m.Name == count && m.GetParameters().Length == 1 && m.IsGenericMethod &&
                        m.GetGenericArguments().Length == 1);


        // The first two-parameter Select that reflection returns; the builders close it with
        // (letType, resultType).
        SelectFunction = typeof(Enumerable).GetMethods().First(m => m.Name == select && m.GetParameters().Length == 2);


        WhereFunction = typeof(Enumerable).GetMethods().First(m =>
            m.Name == where && m.GetParameters().Length == 2 &&
            m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2);


        #endregion

        // Shared priority table used by EvaluateFilterPostfix and ParseSelectExpression;
        // ParserFilterExpression keeps a local table with the same values.
        Precedence = new Dictionary<string, int> { { "+", 1 }, { "-", 1 }, { "*", 2 }, { "/", 2 }, { "??", 3 } };
    }

    /// <summary>
    /// Adds IAggregate classes from another assembly to the name registries. Names already present
    /// keep their earlier type, so registration order decides collisions, and types must be
    /// registered before GetLetVariable is asked to resolve them.
    /// </summary>
    public static void RegisterTypesFromAssembly(Assembly assembly)
    {
        var result = assembly.GetTypes().Where(t =>
                t.IsClass && !t.IsAbstract && !t.IsGenericType && !t.IsInterface &&
                typeof(IAggregate).IsAssignableFrom(t))
            .Where(t => t != null).Distinct().ToArray();
        for (var i = 0; i < result.Length; i++)
        {
            NameTypes.GetOrAdd(result[i].Name, result[i]);
            FullNameTypes.GetOrAdd(result[i].FullName ?? result[i].Name, result[i]);
        }
    }

    /// <summary>
    /// Turns a let section (variable name to type name) into typed ParameterExpressions. Each type
    /// name is tried against the simple-name registry first and the full-name registry second;
    /// entries that match neither are dropped, so the result may be smaller than the input and
    /// callers check its count.
    /// </summary>
    public static Dictionary<string, ParameterExpression> GetLetVariable(this Dictionary<string, string> letParameters)
    {
        var lets = new Dictionary<string, ParameterExpression>();
        var hasLets = letParameters.ToArray();

        for (var i = 0; i < letParameters.Count; i++)
        {
            var tryGetLet = hasLets[i];
            if (NameTypes.TryGetValue(tryGetLet.Value, out var letType))
            {
                // The parameter is named after the variable, so member paths written as
                // "name.prop" line up with it; TryAdd cannot collide because the source keys are
                // already unique.
                lets.TryAdd(tryGetLet.Key,
                    Expression.Parameter(letType, tryGetLet.Key));
            }
            else if (FullNameTypes.TryGetValue(tryGetLet.Value, out var fullTypes))
            {
                lets.TryAdd(tryGetLet.Key,
                    Expression.Parameter(fullTypes, tryGetLet.Key));
            }
        }

        return lets;
    }

    /// <summary>
    /// Builds a new, uncompiled Regex on every call. The pattern matches the MyFilterParserRegex
    /// layout except that it also recognises a null literal (nil) and allows a leading minus sign
    /// on numbers.
    /// </summary>
    public static Regex AnyFilterPattern()
    {
        var regex =
            @"((?<field>(?<field>x\.\w+(\.\w+)?)|(?<field>\w+(\.\w+)?))\s*((?<lt><|\s[lL][tT]\s)|(?<lte>=<|<=|\s[lL][tT][eE]\s)|(?<gt>>|\s[gG][tT]\s)|(?<gte>=>|>=|\s[gG][tT][eE]\s)|(?<eq>:|={1,2}|\s[eE][qQ]\s)|(?<ne>!=|\s[nN][eE]\s)|(?<contains>\s[cC]\s)|(?<startsWith>\s[sS][wW]?\s)|(?<endsWith>\s[eE][wW]?\s)|(?<notContains>\s![cC]\s)|(?<notStartsWith>\s![sS][wW]?\s)|(?<notEndsWith>\s![eE][wW]?\s))\s*((?<valueField>x\.\w+(\.\w+)?)|(?<nil>\b[Nn][Uu][Ll]{1,2})|(?<str>'[^']+')|(?<reqStr>""[^""]+"")|(?<fal>\b[Ff][Aa][Ll][Ss][Ee])|(?<tru>\b[Tt][Rr][Uu][Ee])|(?<digit>-?\d+(\.\d+)?)))|((?<and>&{1,2}|\W[aA][nN][dD]\W)|(?<or>\|{1,2}|\W[oO][rR]\W))|(?<opening>\()|(?<closing>\))";
        return new Regex(regex);
    }

    /// <summary>
    /// Older entry point kept as a thin alias over ParserFilterExpression.
    /// </summary>
    public static LambdaExpression ParseStringFilterExV1(Type entityType, string filter)
    {
        return ParserFilterExpression(entityType, filter);
    }

    /// <summary>
    /// Compiles a filter string into a Func&lt;entityType, bool&gt; lambda with parameter x.
    /// Operands go straight to the postfix list while operators wait on two stacks, stackOp for
    /// arithmetic, logic and "(" and stackExpStr for comparisons, so each comparison is emitted
    /// after both its operands. Example: "x.age &gt; 5 and x.name c 'ab'" becomes [x.age, 5.0, gt,
    /// x.name, "ab", contains, and], which EvaluateFilterPostfix folds into one boolean body.
    /// </summary>
    public static LambdaExpression ParserFilterExpression(Type entityType, string filter)
    {
        // Blank input means no restriction: a lambda returning true, still typed Func<entityType,
        // bool> so callers can cast it like any other result.
        if (string.IsNullOrWhiteSpace(filter))
        {
            return Expression.Lambda(typeof(Func<,>).MakeGenericType(entityType, typeof(bool)),
                Expression.Constant(true),
                Expression.Parameter(entityType, "x"));
        }

        var matches = FilterParserRegexV5.Matches(filter);

        // Flattens every successful named group of every match into one ordered token list; Index
        // and Length keep the token's place in the filter text, and removing "Var" from the name
        // undoes the variable-group suffix used by AnyAggregate patterns.
        var configItems = matches.Where(e => e.Success).SelectMany(e => e.Groups.Values)
            .Where(x => x.Success && !IsDigital.IsMatch(x.Name)).Select(e => new ExpressionParserItem()
            {
                Index = e.Index, Length = e.Length, Name = e.Name.Replace("Var", ""), Value = e.Value
            }).ToArray();


        // Dumps each match's successful groups only when Verbose logging is enabled; the loop
        // starts at 1 to skip group 0, the whole match.
        if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
        {
            foreach (Match m in matches)
            {
                for (var i = 1; i < m.Groups.Count; i++)
                {
                    if (m.Groups[i].Success)
                    {
                        Log.Verbose("Group {Name}: {Value}", m.Groups[i].Name, m.Groups[i].Value);
                    }
                }

                Log.Verbose("-------------");
            }
        }

        // Arithmetic priorities for this pass, with the same values as the static Precedence
        // table.
        var precedence = new Dictionary<string, int> { { "+", 1 }, { "-", 1 }, { "*", 2 }, { "/", 2 }, { "??", 3 } };
        // The single lambda parameter; every member path in the filter is resolved against it and
        // the final lambda is built over it.
        var parameter = Expression.Parameter(entityType, "x");

        var lets = new Dictionary<string, ParameterExpression>
        {
            { "x", Expression.Parameter(entityType, "x") }
        };

        // postfix mixes two kinds of entries: Expression operands, and string operator names or
        // symbols that EvaluateFilterPostfix later applies to them.
        List<object> postfix = new();
        Stack<string> stackOp = new();
        Stack<string> stackExpStr = new();
        // Last field path seen; a later null literal takes its type.
        Expression? body = default;
        for (var c = 0; c < configItems.Length; c++)
        {
            var item = configItems[c];
            switch (item.Name)
            {
                // Every numeric literal becomes a double constant; in arithmetic a narrower member
                // is widened to meet it, so an int member plus 5 becomes double arithmetic.
                case digit:
                    postfix.Add(Expression.Constant(double.Parse(item.Value)));
                    continue;
                // A now/today token evaluates DateTime.Now once, when the filter is parsed, and
                // stores it as a constant; the rest of the dotted path is applied as Pascal-cased
                // properties. Example: "today.date.year" becomes Constant(now).Date.Year.
                case today:
                    Expression dateTimeProperty = Expression.Constant(DateTime.Now, typeof(DateTime));
                    if (item.Value.Contains('.'))
                    {
                        var dateProperties = item.Value.Split('.');
                        for (var i = 1; i < dateProperties.Length; i++)
                        {
                            // Looking the property up by name and rebuilding the access yields the
                            // same node as Expression.Property; an unknown property name throws
                            // ArgumentException.
                            dateTimeProperty = Expression.MakeMemberAccess(dateTimeProperty,
                                Expression.Property(dateTimeProperty, dateProperties[i].Pascalize()).Member);
                        }
                    }

                    postfix.Add(dateTimeProperty);
                    continue;

                // The V6 str token includes its quotes; Trim removes quote characters from both
                // ends only and leaves the inner text as it is.
                case str:
                    postfix.Add(Expression.Constant(item.Value.Trim('\'')));
                    continue;
                case reqStr:
                    postfix.Add(Expression.Constant(item.Value.Trim('"')));
                    continue;
                
                // A bracket list counts only as the right side of a pending in or nin comparison
                // and is dropped in any other position. Peek needs a pending comparison: on an
                // empty stackExpStr it throws InvalidOperationException.
                case inValues:
                    if (stackExpStr.Peek() != isIn && stackExpStr.Peek() != notIn)
                    {
                        continue;
                    }

                    // The list text goes on as one string constant with its brackets removed, e.g.
                    // "[1,2,3]" becomes "1,2,3"; splitting it is left to the comparison builder.
                    var value = item.Value.Trim().TrimStart('[').TrimEnd(']');
                    postfix.Add(Expression.Constant(value));
                    continue;
                
                // A null literal is typed to match the last field so the comparison gets operands
                // of one type, e.g. x.name eq null compares against a typed string null. With no
                // field seen yet it cannot be typed, so the pending comparison is discarded
                // instead.
                case nil:
                    if (body is not null)
                    {
                        postfix.Add(Expression.Constant(null, body.Type));
                    }
                    else if (stackExpStr.Count > 0)
                    {
                        stackExpStr.Pop();
                    }

                    continue;
                case tru:
                    postfix.Add(Expression.Constant(true));
                    continue;
                case fal:
                    postfix.Add(Expression.Constant(false));
                    continue;
                // Shunting-yard for binary arithmetic: waiting operators of equal or higher
                // priority are emitted first, which makes them left-associative. Example: "x.a -
                // x.b * 2" keeps "-" waiting under "*" and ends as [a, b, 2, *, -], i.e. a - (b *
                // 2). "(" and logic names are not in the table, so the loop stops at them.
                case sub:
                case add or mal or divided or colCase:
                    while (stackOp.Count > 0 &&
                           (precedence.ContainsKey(stackOp.Peek()) &&
                            precedence[stackOp.Peek()] >= precedence[item.Value]))
                    {
                        postfix.Add(stackOp.Pop());
                    }

                    stackOp.Push(item.Value);
                    continue;

                // A comparison first flushes pending arithmetic so its left operand is complete in
                // postfix ("x.a + x.b > 10" emits + before the comparison), then waits on
                // stackExpStr until a logical operator, not, ")" or the end of input emits it.
                case notIn or lte or gte or contains or endsWith or lt or gt or eq or ne or isIn or startsWith or notContains or notEndsWith or notStartsWith:
                    while (stackOp.Count > 0 && precedence.ContainsKey(stackOp.Peek()))
                    {
                        postfix.Add(stackOp.Pop());
                    }

                    stackExpStr.Push(item.Name);
                    continue;
                // Emits all pending comparisons, then at most one waiting operator other than "(",
                // and waits itself. and and or therefore share one priority and fold left: "A and
                // B or C" ends as [A, B, and, C, or], i.e. (A and B) or C.
                case @and or @or:
                    while (stackExpStr.Count > 0)
                    {
                        postfix.Add(stackExpStr.Pop());
                    }

                    if (stackOp.Count != 0 && stackOp.Peek() != "(")
                    {
                        postfix.Add(stackOp.Pop());
                    }

                    stackOp.Push(item.Name);
                    continue;
                // not waits on stackOp after flushing comparisons and is emitted after the
                // comparison that follows it: "not x.a eq 1" ends as [x.a, 1.0, eq, not].
                case notOp:
                    while (stackExpStr.Count > 0)
                    {
                        postfix.Add(stackExpStr.Pop());
                    }

                    stackOp.Push(item.Name);
                    continue;
                // Pending arithmetic is emitted before the parenthesis is pushed so it is not
                // trapped inside the new group.
                case opening:
                    while (stackOp.Count > 0 && precedence.ContainsKey(stackOp.Peek()))
                    {
                        postfix.Add(stackOp.Pop());
                    }

                    stackOp.Push("(");
                    continue;

                // Closes a group: pending comparisons first, then every operator back to the
                // matching "(", which is discarded. An unmatched ")" simply empties stackOp.
                case closing:
                    while (stackExpStr.Count > 0)
                    {
                        postfix.Add(stackExpStr.Pop());
                    }

                    while ((stackOp.Count > 0 && stackOp.Peek() != "("))
                    {
                        postfix.Add(stackOp.Pop());
                    }

                    if (stackOp.Count > 0 && stackOp.Peek() == "(")
                    {
                        stackOp.Pop();
                    }

                    continue;

                case valueField:
                {
                    // Strips the x. prefix and Pascal-cases each segment, so "x.customer.name"
                    // resolves to x.Customer.Name; a single segment becomes one property access.
                    var property = Regex.Replace(item.Value, @"\bx\.", "");
                    if (property.Contains('.'))
                    {
                        var properties = property.Split('.');
                        Expression expression = Expression.Property(parameter, properties[0].Pascalize());

                        for (var i = 1; i < properties.Length; i++)
                        {
                            expression = Expression.MakeMemberAccess(expression,
                                Expression.Property(expression, properties[i].Pascalize()).Member);
                        }

                        postfix.Add(expression);
                        continue;
                    }

                    postfix.Add(Expression.Property(parameter,
                        property.Pascalize()));
                    continue;
                }
                // Folds the dotted path into a property chain on the parameter, e.g.
                // "x.Address.City" becomes x.Address.City. Segments are used as written, without
                // Pascalize, and the result is remembered in body for typing a later null literal.
                case field:
                {
                    body = Regex.Replace(item.Value, @"\bx\.", "").Split('.')
                        .Aggregate<string, Expression>(parameter, Expression.Property);

                    postfix.Add(body);
                    continue;
                }
            }
        }

        // Flush order matters: remaining comparisons are emitted before remaining logic operators
        // so an and/or at the end finds its comparison operands already on the evaluation stack.
        while (stackExpStr.Count > 0)
        {
            postfix.Add(stackExpStr.Pop());
        }

        while (stackOp.Count > 0)
        {
            postfix.Add(stackOp.Pop());
        }

        var eval = EvaluateFilterPostfix(postfix);

        // The delegate type is fixed to Func<entityType, bool>; Expression.Lambda throws
        // ArgumentException if the folded body is not boolean.
        var lambda = Expression.Lambda(
            typeof(Func<,>).MakeGenericType(entityType, typeof(bool)),
            eval,
            parameter);

        if (Log.IsEnabled(Serilog.Events.LogEventLevel.Debug))
        {
            Log.Debug("conditions {Lab}", eval);
            Log.Debug("lambda {Lab}", lambda);
        }

        return lambda;
    }

    /// <summary>
    /// Typed wrapper: the cast succeeds because ParserFilterExpression builds the lambda with an
    /// explicit Func&lt;T, bool&gt; delegate type, which makes it an Expression&lt;Func&lt;T,
    /// bool&gt;&gt;.
    /// </summary>
    public static Expression<Func<T, bool>> ParseStringFilterV1<T>(this string filter)
    {
        if (string.IsNullOrWhiteSpace(filter))
        {
            return x => true;
        }

        var lambda = ParserFilterExpression(typeof(T), filter);
        return (Expression<Func<T, bool>>)lambda;
    }

    /// <summary>
    /// Folds the postfix list on a stack: Expression entries are pushed, string entries pop their
    /// operands and push the combined node, and entries of any other type are skipped. Example:
    /// [x.Age, 5.0, gt] pops 5.0 then x.Age and pushes the comparison x.Age gt 5.0.
    /// </summary>
    private static Expression EvaluateFilterPostfix(List<object> postfix)
    {
        var res = new Stack<Expression>();
        foreach (var item in postfix)
        {
            if (item is Expression expression)
            {
                res.Push(expression);
                continue;
            }

            if (item is not string operand)
            {
                continue;
            }

            switch (operand)
            {
                case notOp:
                {
                    // Negation pops one operand. A boolean is wrapped in Not unless it already is
                    // a Not over a boolean, in which case the inner operand is pushed back so no
                    // double negation is built; a non-boolean operand is popped and not replaced.
                    var operand1 = res.Pop();
                    if (operand1.Type == typeof(bool))
                    {
                        // DP: Avoid creation of !!(Foo)
                        if (operand1 is UnaryExpression { NodeType: ExpressionType.Not } uope &&
                            uope.Operand.Type == typeof(bool))
                            res.Push(uope.Operand);
                        else
                            res.Push(Expression.Not(operand1));
                    }

                    continue;
                }
                default:
                {
                    // Binary operators need two operands; with fewer on the stack the operator is
                    // ignored and the stack stays as it is.
                    if (res.Count <= 1)
                    {
                        continue;
                    }

                    // Pop order yields the right operand first: for [a, b, op], operand2 is b and
                    // operand1 is a.
                    var operand2 = res.Pop();
                    var operand1 = res.Pop();
                    // Every Precedence value is below 10, so any arithmetic symbol goes to the
                    // arithmetic builder.
                    if (Precedence.ContainsKey(operand) && Precedence[operand] < 10)
                    {
                        res.Push(EvaluateMathematicalOperationsExpression(operand1, operand2, operand));
                        continue;
                    }

                    switch (operand)
                    {
                        case lt or gt or eq or ne or isIn or lte or gte or notIn or contains or endsWith or startsWith
                            or notContains or notEndsWith or notStartsWith:
                        {
                            Log.Debug("left {Left} right {Right} str {Str}", operand1, operand2, operand);

                            // The comparison name is passed as it is;
                            // PredicateBuilder.MakeComparisonV2 turns it into the comparison node.
                            res.Push(PredicateBuilder.MakeComparisonV2(operand1, operand2, operand));
                            continue;
                        }

                        // Both sides must be boolean; otherwise the two popped operands are
                        // dropped. Expression.And is the non-short-circuit boolean AND, which
                        // evaluates both sides.
                        case @and:
                            if (operand1.Type != operand2.Type || operand1.Type != typeof(bool))
                            {
                                continue;
                            }

                            res.Push(Expression.And(operand1, operand2));
                            continue;

                        case @or:
                            if (operand1.Type != operand2.Type || operand1.Type != typeof(bool))
                            {
                                continue;
                            }

                            res.Push(Expression.Or(operand1, operand2));
                            continue;
                    }

                    continue;
                }
            }
        }

        // An empty stack yields true, so a filter with no usable tokens accepts every row; if
        // several entries remain, only the top one is returned.
        return res.Count > 0 ? res.Pop() : Expression.Constant(true);
    }

    /// <summary>
    /// Builds one arithmetic node from two operands and a symbol in one of three type regimes: a
    /// string operand, a decimal operand, or other numerics after widening. Division is guarded in
    /// every regime so a zero divisor yields zero instead of throwing.
    /// </summary>
    public static Expression EvaluateMathematicalOperationsExpression(Expression left, Expression right, string i)
    {
        // String regime: + becomes string.Concat of both operands' ToString(), e.g. x.Name + 'a'
        // becomes Concat(x.Name.ToString(), "a"); the other symbols are built directly on the
        // original operands.
        if (right.Type == typeof(string) || right.Type.Name == "String" ||
            left.Type == typeof(string) || left.Type.Name == "String")
        {
            var stringOperand2 = Expression.Call(right, right.Type.GetMethod("ToString", Type.EmptyTypes)!);
            var stringOperand1 = Expression.Call(left, left.Type.GetMethod("ToString", Type.EmptyTypes)!);
            return i switch
            {
                "/" => Expression.Condition(Expression.Equal(right, Expression.Constant(0)), Expression.Constant(0),
                    Expression.Divide(Expression.Convert(left, right.Type), right)),
                "*" => Expression.Multiply(left, right),
                "-" => Expression.Subtract(left, right),
                "+" => Expression.Call(typeof(string).GetMethod("Concat", new[] { typeof(string), typeof(string) })!,
                    stringOperand1, stringOperand2),
                "??" => Expression.Coalesce(left, right),
                _ => Expression.Add(left, right)
            };
        }

        // Decimal regime: the side that is not decimal is converted to decimal, e.g. a decimal
        // price times the literal 2.0 becomes price * (decimal)2.0, and the zero test and zero
        // result both use decimal 0.
        if (right.Type == typeof(decimal) || left.Type == typeof(decimal))
        {
            if (right.Type != typeof(decimal))
                right = Expression.Convert(right, left.Type);
            else if (left.Type != typeof(decimal))
                left = Expression.Convert(left, right.Type);
            var constantZero = Expression.Constant(0.0M, typeof(decimal));

            return i switch
            {
                "/" => Expression.Condition(Expression.Equal(right, constantZero), constantZero,
                    Expression.Divide(left, right)),
                "*" => Expression.Multiply(left, right),
                "-" => Expression.Subtract(left, right),
                "+" => Expression.Add(left, right),
                "??" => Expression.Coalesce(left, right),
                _ => Expression.Add(left, right)
            };
        }

        // Coalesce keeps its operands as they are; for the other symbols both sides are widened to
        // a common numeric type first.
        if (i != "??")
        {
            WidenNumericOperands(ref left, ref right);
        }

        // Zero is converted to the divisor's type so Equal and both branches of the conditional
        // share one type, e.g. double? when an int? member is divided by a double literal.
        var constantZero1 = Expression.Convert(Expression.Constant(0), right.Type);

        return i switch
        {
            "/" => Expression.Condition(Expression.Equal(right, constantZero1), constantZero1,
                Expression.Divide(Expression.Convert(left, right.Type), right)),
            "*" => Expression.Multiply(left, right),
            "-" => Expression.Subtract(left, right),
            "+" => Expression.Add(left, right),
            "??" => Expression.Coalesce(left, right),
            _ => Expression.Add(left, right)
        };
    }

    /// <summary>
    /// Widening order from narrowest to widest; an operand's rank is its index here. Types not
    /// listed, such as uint or sbyte, get rank -1 and are never widened.
    /// </summary>
    private static readonly Type[] NumericWidening =
        [typeof(byte), typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal)];

    /// <summary>
    /// Converts the narrower of two numeric operands to the wider one's type, lifted to nullable when
    /// either side is nullable, so an int member and a double literal (x.Age + 5) can be combined.
    /// </summary>
    internal static void WidenNumericOperands(ref Expression left, ref Expression right)
    {
        var leftType = Nullable.GetUnderlyingType(left.Type) ?? left.Type;
        var rightType = Nullable.GetUnderlyingType(right.Type) ?? right.Type;
        // Ranks compare underlying types: for int? against double the ranks are 2 and 5, so double
        // wins, and because the left side was nullable both sides become double?.
        var leftRank = Array.IndexOf(NumericWidening, leftType);
        var rightRank = Array.IndexOf(NumericWidening, rightType);
        if (left.Type == right.Type || leftRank < 0 || rightRank < 0)
        {
            return;
        }

        var wide = leftRank >= rightRank ? leftType : rightType;
        if (leftType != left.Type || rightType != right.Type)
        {
            wide = typeof(Nullable<>).MakeGenericType(wide);
        }

        left = left.Type == wide ? left : Expression.Convert(left, wide);
        right = right.Type == wide ? right : Expression.Convert(right, wide);
    }

    /// <summary>
    /// Source-generated pattern for field-operator-value triples, with and/or and parentheses as
    /// separate tokens; the right side may be another x. member (valueField), a quoted string, a
    /// boolean or an unsigned number.
    /// </summary>
    [GeneratedRegex(
        @"((?<field>(?<field>x\.\w+(\.\w+)?)|(?<field>\w+(\.\w+)?))\s*((?<lt><|\s[lL][tT]\s)|(?<lte>=<|<=|\s[lL][tT][eE]\s)|(?<gt>>|\s[gG][tT]\s)|(?<gte>=>|>=|\s[gG][tT][eE]\s)|(?<eq>:|={1,2}|\s[eE][qQ]\s)|(?<ne>!=|\s[nN][eE]\s)|(?<contains>\s[cC]\s)|(?<startsWith>\s[sS][wW]?\s)|(?<endsWith>\s[eE][wW]?\s)|(?<notContains>\s![cC]\s)|(?<notStartsWith>\s![sS][wW]?\s)|(?<notEndsWith>\s![eE][wW]?\s))\s*((?<valueField>x\.\w+(\.\w+)?)|(?<str>'[^']+')|(?<reqStr>""[^""]+"")|(?<fal>\b[Ff][Aa][Ll][Ss][Ee])|(?<tru>\b[Tt][Rr][Uu][Ee])|(?<digit>\d+(\.\d+)?)))|((?<and>&{1,2}|\W[aA][nN][dD]\W)|(?<or>\|{1,2}|\W[oO][rR]\W))|(?<opening>\()|(?<closing>\))",
        RegexOptions.Compiled)]
    private static partial Regex MyFilterParserRegex();

    /// <summary>
    /// Earlier tokenizer layout: alternatives are wrapped in logic, operation, rightValue and math
    /// groups, str and reqStr capture the text between quotes through lookarounds, and lt is tried
    /// before lte.
    /// </summary>
    [GeneratedRegex(
        "(?<logic>(?<and>&{1,2}|\\b[aA][nN][dD]\\b)|(?<or>\\|{1,2}|\\b[oO][rR]\\b))|(?<not>(\\b)[nN][oO][tT]\\b)|(?<opening>\\()|(?<closing>\\))|(?<operation>(?<lt><|\\b[lL][tT]\\b)|(?<lte>=<|<=|\\b[lL][tT][eE]\\b)|(?<gt>>|\\b[gG][tT]\\b)|(?<gte>=>|>=|\\b[gG][tT][eE]\\b)|(?<eq>:|={1,2}|\\b[eE][qQ]\\b)|(?<ne>!=|\\b[nN][eE]\\b)|(?<nin>\\b[nN][iI][nN]\\b)|(?<in>\\b[iI][nN]\\b)|(?<contains>\\b[cC]\\b)|(?<startsWith>\\b[sS][wW]?\\b)|(?<endsWith>\\b[eE][wW]?\\b)|(?<notContains>\\b![cC]\\b)|(?<notStartsWith>\\b![sS][wW]?\\b)|(?<notEndsWith>\\b![eE][wW]?\\b))|(?<rightValue>(?<nil>\\b[Nn][Uu][Ll][Ll]?\\b)|(?<inValues>\\[[^\\]]+\\])|(?<str>(?<=').+(?=[^\\\\]?'))|(?<reqStr>(?<=\").+(?=[^\\\\]?\"))|(?<fal>\\b[Ff][Aa][Ll][Ss][Ee]\\b)|(?<tru>\\b[Tt][Rr][Uu][Ee]\\b)|(?<digit>\\d+(\\.\\d+)?))|(?<field>(?<field>\\bx(\\.\\w+){1,}\\b)|(?<field>\\b\\w[\\.\\w]+\\b))|(?<math>(?<add>\\+)|(?<mal>\\*)|(?<sub>-)|(?<divided>/)|(?<colCase>\\?{2}))",
        RegexOptions.Multiline | RegexOptions.Compiled)]
    private static partial Regex MyFilterParserRegexV5();

    /// <summary>
    /// Pattern behind FilterParserRegexV5. Alternatives are tried in order at each position, so lte
    /// and gte come before lt and gt and "&lt;=" is read as one token rather than "&lt;" followed
    /// by "=". Quoted strings keep their quotes, bracket lists become inValues, numbers are tried
    /// before field paths, and field accepts paths with or without the x. prefix.
    /// </summary>
    [GeneratedRegex(
        "((?<and>&{1,2}|\\b[aA][nN][dD]\\b)|(?<or>\\|{1,2}|\\b[oO][rR]\\b))|(?<not>(\\b)[nN][oO][tT]\\b)|(?<opening>\\()|(?<closing>\\))|((?<lte>=<|<=|\\b[lL][tT][eE]\\b)|(?<lt><|\\b[lL][tT]\\b)|(?<gte>=>|>=|\\b[gG][tT][eE]\\b)|(?<gt>>|\\b[gG][tT]\\b)|(?<eq>:|={1,2}|\\b[eE][qQ]\\b)|(?<ne>!=|\\b[nN][eE]\\b)|(?<nin>\\b[nN][iI][nN]\\b)|(?<in>\\b[iI][nN]\\b)|(?<contains>\\b[cC]\\b)|(?<startsWith>\\b[sS][wW]?\\b)|(?<endsWith>\\b[eE][wW]?\\b)|(?<notContains>![cC]\\b)|(?<notStartsWith>![sS][wW]?\\b)|(?<notEndsWith>![eE][wW]?\\b))|((?<nil>\\b[Nn][Uu][Ll][Ll]?\\b)|(?<inValues>\\[[^\\]]+\\])|(?<str>'[^']+')|(?<reqStr>\"[^\"]+\")|(?<fal>\\b[Ff][Aa][Ll][Ss][Ee]\\b)|(?<tru>\\b[Tt][Rr][Uu][Ee]\\b)|(?<digit>\\d+(\\.\\d+)?))|((?<field>\\bx(\\.\\w+){1,}\\b)|(?<field>\\b\\w[\\.\\w]+\\b))|((?<add>\\+)|(?<mal>\\*)|(?<sub>-)|(?<divided>/)|(?<colCase>\\?{2}))",
        RegexOptions.Multiline | RegexOptions.Compiled)]
    private static partial Regex MyFilterParserRegexV6();

    /// <summary>
    /// Extended layout that adds date, time and date-time literals, date_diff_* calls with two
    /// comma-separated arguments, and a today/now token followed by a member path.
    /// </summary>
    [GeneratedRegex(
        "((?<and>&{1,2}|\\b[aA][nN][dD]\\b)|(?<or>\\|{1,2}|\\b[oO][rR]\\b))|(?<not>(\\b)[nN][oO][tT]\\b)|(?<opening>\\()|(?<closing>\\))|((?<lt><|\\b[lL][tT]\\b)|(?<lte>=<|<=|\\b[lL][tT][eE]\\b)|(?<gt>>|\\b[gG][tT]\\b)|(?<gte>=>|>=|\\b[gG][tT][eE]\\b)|(?<eq>:|={1,2}|\\b[eE][qQ]\\b)|(?<ne>!=|\\b[nN][eE]\\b)|(?<nin>\\b[nN][iI][nN]\\b)|(?<in>\\b[iI][nN]\\b)|(?<contains>\\b[cC]\\b)|(?<startsWith>\\b[sS][wW]?\\b)|(?<endsWith>\\b[eE][wW]?\\b)|(?<notContains>\\b![cC]\\b)|(?<notStartsWith>\\b![sS][wW]?\\b)|(?<notEndsWith>\\b![eE][wW]?\\b))|((?<nil>\\b[Nn][Uu][Ll][Ll]?\\b)|(?<inValues>\\[[^\\]]+\\])|(?<date_time_val>'?\\d{4}-\\d{1,2}-\\d{1,2}[\\sT]\\d{2}:\\d{1,2}:?\\d?\\d?'?)|(?<date_val>'?\\d{4}-\\d{1,2}-\\d{1,2}'?)|(?<time_val>'?\\d{2}:\\d{1,2}:?\\d?\\d?'?)|(?<str>'[^']+')|(?<reqStr>\"[^\"]+\")|(?<fal>\\b[Ff][Aa][Ll][Ss][Ee]\\b)|(?<tru>\\b[Tt][Rr][Uu][Ee]\\b)|(?<digit>\\d+(\\.\\d+)?))|((?<date_diff_year>[dD]ate_?[dD]iff_?[yY]ear\\([^,]+,[^\\)]+\\))|(?<date_diff_month>[dD]ate_?[dD]iff_?[mM]onth\\([^,]+,[^\\)]+\\))|(?<date_diff_day>[dD]ate_?[dD]iff_?[dD]ay\\([^,]+,[^\\)]+\\))|(?<date_diff_hour>[dD]ate_?[dD]iff_?[hH]our\\([^,]+,[^\\)]+\\))|(?<date_diff_minute>[dD]ate_?[dD]iff_?[mM]inute\\([^,]+,[^\\)]+\\))|(?<date_diff_second>[dD]ate_?[dD]iff_?[sS]econd\\([^,]+,[^\\)]+\\)))((?<today>\\b(([nN]ow)|([tT]oday))(\\.\\w+){1,}\\b)|(?<field>\\bx(\\.\\w+){1,}\\b)|(?<field>\\b\\w[\\.\\w]+\\b))|((?<add>\\+)|(?<mal>\\*)|(?<sub>-)|(?<divided>/)|(?<colCase>\\?{2}))",
        RegexOptions.Multiline | RegexOptions.Compiled)]
    private static partial Regex MyFilterParserRegexV7();

    /// <summary>
    /// Folds a selector's postfix list, treating every string entry as a binary arithmetic symbol,
    /// so each needs two operands already on the stack; otherwise Pop throws
    /// InvalidOperationException. The type handling repeats
    /// EvaluateMathematicalOperationsExpression: string, decimal, then widened numeric regimes,
    /// each with zero-guarded division.
    /// </summary>
    private static Expression EvaluatePostfix(List<object> postfix)
    {
        var res = new Stack<Expression>();
        foreach (var item in postfix)
        {
            if (item is Expression expression)
            {
                res.Push(expression);
                continue;
            }

            var operand2 = res.Pop();
            var operand1 = res.Pop();

            if (operand2.Type == typeof(string) || operand2.Type.Name == "String" ||
                operand1.Type == typeof(string) || operand1.Type.Name == "String")
            {
                var stringOperand2 = Expression.Call(operand2, operand2.Type.GetMethod("ToString", Type.EmptyTypes)!);
                var stringOperand1 = Expression.Call(operand1, operand1.Type.GetMethod("ToString", Type.EmptyTypes)!);
                Expression exp = item switch
                {
                    "/" => Expression.Condition(Expression.Equal(operand2, Expression.Constant(0)),
                        Expression.Constant(0),
                        Expression.Divide(Expression.Convert(operand1, operand2.Type), operand2)),

                    "*" => Expression.Multiply(operand1, operand2),
                    "-" => Expression.Subtract(operand1, operand2),
                    "+" => Expression.Call(
                        typeof(string).GetMethod("Concat", new[] { typeof(string), typeof(string) })!,
                        stringOperand1, stringOperand2),
                    "??" => Expression.Coalesce(operand1, operand2),
                    _ => Expression.Add(operand1, operand2)
                };
                res.Push(exp);
                continue;
            }

            if (operand2.Type == typeof(decimal) || operand1.Type == typeof(decimal))
            {
                if (operand2.Type != typeof(decimal))
                    operand2 = Expression.Convert(operand2, operand1.Type);
                else if (operand1.Type != typeof(decimal))
                    operand1 = Expression.Convert(operand1, operand2.Type);
                var constantZero1 = Expression.Constant(0.0M, typeof(decimal));

                Expression decimalExp = item switch
                {
                    "/" => Expression.Condition(Expression.Equal(operand2, constantZero1), constantZero1,
                        Expression.Divide(operand1, operand2)),
                    "*" => Expression.Multiply(operand1, operand2),
                    "-" => Expression.Subtract(operand1, operand2),
                    "+" => Expression.Add(operand1, operand2),
                    "??" => Expression.Coalesce(operand1, operand2),
                    _ => Expression.Add(operand1, operand2)
                };
                res.Push(decimalExp);
                continue;
            }

            if (!"??".Equals(item))
            {
                WidenNumericOperands(ref operand1, ref operand2);
            }

            var constantZero = Expression.Convert(Expression.Constant(0), operand2.Type);

            Expression exp1 = item switch
            {
                "/" => Expression.Condition(Expression.Equal(operand2, constantZero), constantZero,
                    Expression.Divide(Expression.Convert(operand1, operand2.Type), operand2)),

                "*" => Expression.Multiply(operand1, operand2),
                "-" => Expression.Subtract(operand1, operand2),
                "+" => Expression.Add(operand1, operand2),
                "??" => Expression.Coalesce(operand1, operand2),
                _ => Expression.Add(operand1, operand2)
            };
            res.Push(exp1);
        }

        // The top of the stack is the whole selector; anything left below it is ignored.
        return res.Pop();
    }

    /// <summary>
    /// Splits an aggregate spec into items with AggregatorVersion2Pattern and gives each v-prefixed
    /// item the text that follows it, parentheses and spacing included. Example: "sum(x.a)" yields
    /// one vSum item whose Value becomes "(x.a)"; "where(x.a &gt; 3) sum" gives vWhere the text
    /// "(x.a &gt; 3) " and leaves Sum with its matched text.
    /// </summary>
    public static ExpressionParserItem[] GetAggregatorElementExpression(this string expression)
    {
        var matches = AggregatorVersion2Pattern.Matches(expression);
        var variablesExps = matches
            .Where(e => e.Success).SelectMany(e => e.Groups.Values)
            .Where(x => x.Success && !IsDigital.IsMatch(x.Name))
            .Select(e => new ExpressionParserItem()
                { Index = e.Index, Length = e.Length, Name = e.Name.Replace("Var", ""), Value = e.Value }).ToArray();
        if (variablesExps.Length == 0)
        {
            return variablesExps;
        }

        var previousExpression = variablesExps[0];
        // previousExpression moves on only while it is a v-item; each such item takes the text
        // between the end of its own match and the start of the next item.
        for (var index = 1; index < variablesExps.Length; index++)
        {
            if (previousExpression.Name[0] == 'v')
            {
                previousExpression.Value = expression[(previousExpression.Index + previousExpression.Length)..variablesExps[index].Index];
                previousExpression = variablesExps[index];
            }
        }

        var lastIndex = previousExpression.Index + previousExpression.Length;
        // The last v-item takes the rest of the string only when at least two characters follow
        // its match.
        if (lastIndex + 1 < expression.Length)
        {
            previousExpression.Value = expression[lastIndex..];
        }

        return variablesExps;
    }
    
    /// <summary>
    /// Same splitting, but each v-item's text starts at the item's LastIndex, ends one character
    /// before the next item and is trimmed. The dictionary and V8 group-by builders use this
    /// version.
    /// </summary>
    public static ExpressionParserItem[] GetAggregatorElementExpressionV2(this string expression)
    {
        var matches = AggregatorVersion2Pattern.Matches(expression);
        var variablesExps = matches
            .Where(e => e.Success).SelectMany(e => e.Groups.Values)
            .Where(x => x.Success && !IsDigital.IsMatch(x.Name))
            .Select(e => new ExpressionParserItem()
                { Index = e.Index, Length = e.Length, Name = e.Name.Replace("Var", ""), Value = e.Value }).ToArray();
        
        if (variablesExps.Length == 0)
            return variablesExps;

        var previousExpression = variablesExps[0];
        
        for (var index = 1; index < variablesExps.Length; index++)
        {
            if (previousExpression.Name[0] == 'v')
            {
                previousExpression.Value = expression[(previousExpression.LastIndex)..(variablesExps[index].Index - 1 ) ].Trim();
                previousExpression = variablesExps[index];
            }
        }

        if (previousExpression.LastIndex + 1 < expression.Length)
        {
            previousExpression.Value = expression[(previousExpression.LastIndex)..^0].Trim();
        }

        return variablesExps;
    }
    
    /// <summary>
    /// Copy of the V2 splitting that writes each step to the console.
    /// </summary>
    public static ExpressionParserItem[] GetAggregatorElementExpressionV2ForDebugging(this string expression)
    {
        var matches = AggregatorVersion2Pattern.Matches(expression);
        var variablesExps = matches
            .Where(e => e.Success).SelectMany(e => e.Groups.Values)
            .Where(x => x.Success && !IsDigital.IsMatch(x.Name))
            .Select(e => new ExpressionParserItem()
                { Index = e.Index, Length = e.Length, Name = e.Name.Replace("Var", ""), Value = e.Value }).ToArray();
        
        if (variablesExps.Length == 0)
            return variablesExps;

        var previousExpression = variablesExps[0];
        Console.WriteLine($"GroupBy GetAggregatorElementExpression Step1: {previousExpression.ToString()}");
        for (var index = 1; index < variablesExps.Length; index++)
        {
            if (previousExpression.Name[0] == 'v')
            {
                previousExpression.Value = expression[(previousExpression.LastIndex)..(variablesExps[index].Index - 1 ) ].Trim();
                Console.WriteLine($"GroupBy GetAggregatorElementExpression Step2: {previousExpression.ToString()}");
                previousExpression = variablesExps[index];
            }
        }

        Console.WriteLine($"GroupBy GetAggregatorElementExpression Step1: {previousExpression.ToString()}");
        if (previousExpression.Index + previousExpression.Length + 1 < expression.Length)
        {
            previousExpression.Value = expression[(previousExpression.LastIndex)..^0].Trim();
            Console.WriteLine($"GroupBy GetAggregatorElementExpression Step2: {previousExpression.ToString()}");
        }

        return variablesExps;
    }
    
    /// <summary>
    /// Variant that skips one character after each v-item's match and drops the last character of
    /// the input, which cuts off the argument parentheses: "sum(x.a)" gives vSum the text "x.a".
    /// Each step is logged at Information level.
    /// </summary>
    public static ExpressionParserItem[] OldGetAggregatorElementExpressionV2(this string expression)
    {
        var matches = AggregatorVersion2Pattern.Matches(expression);
        var variablesExps = matches
            .Where(e => e.Success).SelectMany(e => e.Groups.Values)
            .Where(x => x.Success && !IsDigital.IsMatch(x.Name))
            .Select(e => new ExpressionParserItem()
                { Index = e.Index, Length = e.Length, Name = e.Name.Replace("Var", ""), Value = e.Value }).ToArray();
        if (variablesExps.Length == 0)
            return variablesExps;

        var previousExpression = variablesExps[0];
        Log.Information("GroupBy GetAggregatorElementExpression Step1: {KeySelector}", previousExpression);
        for (var index = 1; index < variablesExps.Length; index++)
        {
            if (previousExpression.Name[0] == 'v')
            {
                previousExpression.Value = expression[(previousExpression.Index + previousExpression.Length + 1)..(variablesExps[index].Index - 1)];
                Log.Information("GroupBy GetAggregatorElementExpression Step2: {KeySelector}", previousExpression);
                previousExpression = variablesExps[index];
                Log.Information("GroupBy GetAggregatorElementExpression Step1: {KeySelector}", previousExpression);
            }
        }

        if (previousExpression.Index+previousExpression.Length+1 < expression.Length)
        {
            previousExpression.Value = expression[(previousExpression.Index + previousExpression.Length + 1)..(expression.Length-1)];
            Log.Information("GroupBy GetAggregatorElementExpression Step2: {KeySelector}", previousExpression);
        }

        return variablesExps;
    }

    /// <summary>
    /// Builds a tokenizer for arithmetic over the named variables. Each name v gets a group "vVar"
    /// matching v.prop or v.prop.sub, closed by the join separator or the trailing "))"; callers
    /// strip "Var" to recover the variable name. Example: AnyAggregate("o") reads "o.total * 2" as
    /// oVar, mal, digit.
    /// </summary>
    public static Regex AnyAggregate(params string[] variables)
    {
        var vars = string.Join(")|",
            variables.Select(e => $"(?<{e}Var>{e}" + @"\.\w+(\.\w+)?"));
        var regex = new Regex(
            "((?<str>'.*')|(?<fal>FALSE)|(?<tru>TRUE)|(?<colCase>\\?{2})|(?<digit>\\d+(\\.\\d+)?)|(?<add>\\+)|(?<mal>\\*)|(?<opening>\\()|(?<sub>-)|(?<closing>\\))|(?<divided>/)|" +
            vars +
            "))");
        return regex;
    }

    /// <summary>
    /// Builds a new compiled Regex with the AggregatorRegex layout: Where(...) and Select(...)
    /// calls whose argument holds no ')' or ',', the su2m, ma2x, mi2n and av2erage call forms, and
    /// bare Sum, Max, Min, Average and Count.
    /// </summary>
    public static Regex GetAggregatorPattern()
    {
        var pattern =
            @"(?<Where>[Ww]here\([^\),]+\))|(?<Select>[Ss]elect\([^\),]+\))|((?<vSum>[Ss]u2m\([^\),]+\))|(?<vMax>[Mm]a2x\([^\),]+\))|(?<vMin>[Mm]i2n\([^\),]+\))|(?<vAverage>[Aa]v2erage\([^\),]+\))|(?<Sum>[Ss]um)|(?<Max>[Mm]ax)|(?<Min>[Mm]in)|(?<Average>[Aa]verage)|(?<Count>[Cc]ount))";
        return new Regex(pattern, RegexOptions.Compiled);
    }

    /// <summary>
    /// Selector tokenizer for a variable named x: the same alternatives AnyAggregate("x") produces,
    /// generated once at build time.
    /// </summary>
    [GeneratedRegex(
        "((?<str>'.*')|(?<fal>FALSE)|(?<tru>TRUE)|(?<colCase>\\?{2})|(?<digit>\\d+(\\.\\d+)?)|(?<add>\\+)|(?<mal>\\*)|(?<opening>\\()|(?<sub>-)|(?<closing>\\))|(?<divided>/)|(?<xVar>x\\.\\w+(\\.\\w+)?))",
        RegexOptions.Compiled)]
    private static partial Regex XvarSelectionRegex();

    /// <summary>
    /// Tokenizer for the CreateGroupByExpression&lt;T&gt; and ExpandoObject builders; its Where and
    /// Select tokens include the call text, which those builders strip again.
    /// </summary>
    public static readonly Regex AggregatorPattern = AggregatorRegex();

    /// <summary>
    /// Tokenizer behind GetAggregatorElementExpression and its variants, built from GroupByV3Regex.
    /// </summary>
    public static readonly Regex AggregatorVersion2Pattern = GroupByV3Regex();

    [GeneratedRegex(
        "(?<Where>[Ww]here\\([^\\),]+\\))|(?<Select>[Ss]elect\\([^\\),]+\\))|((?<vSum>[Ss]u2m\\([^\\),]+\\))|(?<vMax>[Mm]a2x\\([^\\),]+\\))|(?<vMin>[Mm]i2n\\([^\\),]+\\))|(?<vAverage>[Aa]v2erage\\([^\\),]+\\))|(?<Sum>[Ss]um)|(?<Max>[Mm]ax)|(?<Min>[Mm]in)|(?<Average>[Aa]verage)|(?<Count>[Cc]ount))",
        RegexOptions.Compiled)]
    private static partial Regex AggregatorRegex();

    /// <summary>
    /// Alternative layout that captures call arguments directly through lookbehind and lookahead,
    /// plus bare aggregate words not followed by "(".
    /// </summary>
    [GeneratedRegex(
        "(?<Where>(?<=[Ww]here\\()[^\\),]+(?=\\)))|(?<Select>(?<=[Ss]elect\\().+(?=\\)))|((?<vSum>(?<=[Ss]um\\().+(?=\\)))|(?<vMax>(?<=[Mm]ax\\().+(?=\\)))|(?<vMin>(?<=[Mm]im\\().+(?=\\)))|(?<vAverage>(?<=[Aa]verage\\().+(?=\\)))|(?<Sum>\b[Ss]um(?!\\())|(?<Max>\b[Mm]ax(?!\\())|(?<Min>\b[Mm]in(?!\\())|(?<Average>\b[Aa]verage(?!\\())|(?<Count>\b[Cc]ount))",
        RegexOptions.Compiled)]
    private static partial Regex GroupByRegex();

    /// <summary>
    /// Variant of the lookaround layout that refers back to the captured parentheses with
    /// \k&lt;opening&gt; and \k&lt;closing&gt;.
    /// </summary>
    [GeneratedRegex(
        "(?<opening>\\()|(?<closing>\\))|(?<Where>(?<=[Ww]here\\k<opening>)[^\\),]+(?=\\k<closing>))|(?<Select>(?<=[Ss]elect\\k<opening>).+(?=\\k<closing>))|((?<vSum>(?<=[Ss]um\\k<opening>).+(?=\\k<closing>))|(?<vMax>(?<=[Mm]ax\\k<opening>).+(?=\\k<closing>))|(?<vMin>(?<=[Mm]im\\k<opening>).+(?=\\k<closing>))|(?<vAverage>(?<=[Aa]verage\\k<opening>).+(?=\\k<closing>))|(?<Sum>\b[Ss]um(?!\\k<opening>))|(?<Max>\b[Mm]ax(?!\\k<opening>))|(?<Min>\b[Mm]in(?!\\k<opening>))|(?<Average>\b[Aa]verage(?!\\k<opening>))|(?<Count>\b[Cc]ount))",
        RegexOptions.Compiled)]
    private static partial Regex GroupByV2Regex();


    public static readonly Regex XvarSelectionPattern = XvarSelectionRegex();

    /// <summary>
    /// Captures only the function keyword when "(" follows it; bare aggregates are whole words not
    /// followed by "(".
    /// </summary>
    [GeneratedRegex(
        "(?<vWhere>\\b[Ww]here\\s*(?=\\())|(?<vSelect>\\b[Ss]elect(?=\\())|((?<vSum>\\b[Ss]um(?=\\())|(?<vMax>\\b[Mm]ax(?=\\())|(?<vMin>\\b[Mm]im(?=\\())|(?<vAverage>\\b[Aa]verage(?=\\())|(?<Sum>\\b[Ss]um\\b(?!\\())|(?<Max>\\b[Mm]ax\\b(?!\\())|(?<Min>\\b[Mm]in\\b(?!\\())|(?<Average>\\b[Aa]verage\\b(?!\\())|(?<Count>\\b[Cc]ount\\b))",
        RegexOptions.Compiled)]
    private static partial Regex GroupByV33Regex();

    /// <summary>
    /// Like the keyword-only layout, but a bare aggregate counts only at the end of the input,
    /// optionally followed by whitespace.
    /// </summary>
    [GeneratedRegex(
        "(?<vWhere>\\b[Ww]here\\s*(?=\\())|(?<vSelect>\\b[Ss]elect(?=\\())|(((?<vSum>\\b[Ss]um(?=\\())|(?<vMax>\\b[Mm]ax(?=\\())|(?<vMin>\\b[Mm]in(?=\\())|(?<vAverage>\\b[Aa]verage(?=\\()))|((?:\\b)((?<Sum>[Ss]um)|(?<Max>[Mm]ax)|(?<Min>[Mm]in)|(?<Average>[Aa]verage)|(?<Count>[Cc]ount))\\s*$))",
        RegexOptions.Compiled)]
    private static partial Regex GroupByV4Regex();

    /// <summary>
    /// Layout behind AggregatorVersion2Pattern. Where, Select, Sum, Max, Min and Average followed
    /// by "(" become vWhere, vSelect, vSum, vMax, vMin and vAverage, with only Where allowing space
    /// before the parenthesis; bare Sum, Max, Min, Average and Count count only as the last word.
    /// Example: "select(x.price) max" yields vSelect then Max.
    /// </summary>
    [GeneratedRegex(
        "(?<vWhere>\\b[Ww]here\\s*(?=\\())|(?<vSelect>\\b[Ss]elect(?=\\())|(((?:\\b)((?<vSum>[Ss]um)|(?<vMax>[Mm]ax)|(?<vMin>[Mm]in)|(?<vAverage>[Aa]verage))(?=\\())|((?:\\b)((?<Sum>[Ss]um)|(?<Max>[Mm]ax)|(?<Min>[Mm]in)|(?<Average>[Aa]verage)|(?<Count>[Cc]ount))\\s*$))",
        RegexOptions.Compiled)]
    private static partial Regex GroupByV3Regex();

    /// <summary>
    /// Groups an IQueryable&lt;T&gt; by the groupBy section and computes each expression entry per
    /// group. Key properties live on a generated class; each expression is tokenized with
    /// AggregatorPattern and run as a chain from the group's rows (Where, Select, then an
    /// aggregate). The result selector builds a second generated class holding the key properties
    /// followed by the aggregates, and the query comes back untyped. Only string values in the two
    /// sections are used.
    /// </summary>
    public static IQueryable CreateGroupByExpression<T>(this IQueryable<T> query, IDictionary<string, object> expando,
        string letParam = "x")
    {
        var s = expando;
        IDictionary<string, object?> groupByDictionary = (s["groupBy"] as IDictionary<string, object?>).NotBeNull();
        IDictionary<string, object?> expressionDictionary = (s["expression"] as IDictionary<string, object?>).NotBeNull();

        var groupBy = new Dictionary<string, string>();
        var expressions = new Dictionary<string, string>();

        foreach (var kvp in expressionDictionary)
        {
            if (kvp.Value is string valueKeyValue)
            {
                expressions[kvp.Key] = valueKeyValue;
            }
        }


        foreach (var kvp in groupByDictionary)
        {
            if (kvp.Value is string valueKeyValue)
            {
                groupBy[kvp.Key] = valueKeyValue;
            }
        }


        // One variable of type T named letParam; member paths in the groupBy and expression text
        // are written against that name.
        var lets = new Dictionary<string, ParameterExpression>
            { { letParam, Expression.Parameter(typeof(T), letParam) } };

        if (lets.Count == 0)
        {
            return query;
        }

        var properties = new List<DynamicProperty>();
        var dp = new List<DynamicProperty>();
        var parameter = new Dictionary<string, MemberExpression>(StringComparer.OrdinalIgnoreCase);
        var exps = new Dictionary<string, Expression>(StringComparer.OrdinalIgnoreCase);


        if (lets.Count != 1)
        {
            return query;
        }

        var le = lets.First();
        var (letKey, let) = le;
        // The group's rows as IEnumerable<T>: the second parameter of the result selector and the
        // start of every aggregate chain, named after the variable plus "List", e.g. xList.
        var letKeyString = letKey + "List";
        var letType = let.Type;
        var param = Expression.Parameter(typeof(IEnumerable<>).MakeGenericType(let.Type), letKeyString);
        foreach (var gb in groupBy)
        {
            // Removes the variable prefix at a word boundary: with letParam "x", "x.customer.city"
            // becomes "customer.city" and then the chain x.Customer.City, while "status" becomes
            // x.Status.
            var ids = Regex.Replace(gb.Value, $@"\b{letKey}\.", "");

            if (ids.Contains('.'))
            {
                var ip = ids.Split('.');
                Expression exp = MemberExpression.Property(let, (ip[0]).Pascalize());
                for (var index = 1; index < ip.Length; index++)
                {
                    exp = Expression.MakeMemberAccess(exp,
                        MemberExpression.Property(exp, ip[index].Pascalize()).Member);
                }

                // The chain is built from property accesses only, so the cast holds. parameter
                // ignores letter case, so two groupBy names differing only in case make Add throw
                // ArgumentException.
                parameter.Add(gb.Key, (MemberExpression)exp);
                properties.Add(new DynamicProperty(gb.Key, exp.Type));
            }
            else
            {
                var exp = MemberExpression.Property(let, ids.Pascalize());
                parameter.Add(gb.Key, exp);
                properties.Add(new DynamicProperty(gb.Key, exp.Type));
            }
        }

        // The generated key type must expose one property per key name with the recorded type,
        // since each is read back by name below.
        var groupType = DynamicClassFactory.CreateType(properties);

        var groupKeyParameter = Expression.Parameter(groupType, "key");
        var groupKeyParameterProperties = new List<MemberAssignment>();

        var groupKeyParameterPropertyNames =
            properties.Select(e => e.Name).ToArray();
        // For each key: bind the generated property to its member chain for the key selector, and
        // also record key.Name in dp and exps so each result row repeats the key. Each name is
        // written to the console.
        foreach (var groupKeyParameterPropertyName in groupKeyParameterPropertyNames)
        {
            var originProperty = Expression.Property(groupKeyParameter, groupKeyParameterPropertyName);
            groupKeyParameterProperties.Add(
                Expression.Bind(originProperty.Member, parameter[groupKeyParameterPropertyName])
            );
            dp.Add(new DynamicProperty(groupKeyParameterPropertyName, originProperty.Type));
            exps.Add(groupKeyParameterPropertyName, originProperty);
            Console.WriteLine(@"step AA " + groupKeyParameterPropertyName);
        }

        // Lambda expression for key Selector

        var groupKeySelector = Expression.Lambda(
            Expression.MemberInit(Expression.New(groupType), groupKeyParameterProperties),
            new[] { let });

        var groupPattern = AggregatorPattern;

        var isSelector = "";
        Expression? selectorExpression = default;
        // Each expression entry is handled on its own: its chain restarts from the group's rows
        // with the selector state reset, and only aggregate steps add a result property under the
        // entry's key.
        foreach (var exp in expressions)
        {
            var items = groupPattern.Matches(exp.Value);

            if (items.Count == 0)
            {
                continue;
            }

            var configItems = items.Where(e => e.Success).SelectMany(e => e.Groups.Values).Where(x =>
                    x.Success && !IsDigital.IsMatch(x.Name))
                .Select(e => new ExpressionParserItem()
                {
                    Index = e.Index, Length = e.Length, Name = e.Name.Replace("Var", ""), Value = e.Value
                }).ToArray();
            if (configItems.Length == 0)
            {
                continue;
            }

            if (configItems.Length >= 1)
            {
                // Chain state for this entry: body is the running sequence expression,
                // selectorExpression the last parsed selector body and isSelector its source text.
                var body = param as Expression;
                selectorExpression = null;
                isSelector = "";
                for (var i = 0; i < configItems.Length; i++)
                {
                    var item = configItems[i];
                    switch (item.Name)
                    {
                        // AggregatorPattern includes the call text, so "Where(" and trailing ")"
                        // are stripped, then the variable prefix is rewritten to x. because
                        // ParserFilterExpression always names its parameter x. Example with
                        // variable o: "Where(o.qty gt 1)" becomes "x.qty gt 1", applied with
                        // Enumerable.Where to the running sequence.
                        case where:
                        {
                            var dependLet = Regex.Replace(item.Value.Replace("where(", "").Replace("Where(", "").TrimEnd(')'),
                                $@"\b{letKey}\.", "x.");
                            var lambda = ParserFilterExpression(letType, dependLet);
                            if (lambda == null)
                            {
                                continue;
                            }

                            body = Expression.Call(
                                WhereFunction
                                    .MakeGenericMethod(letType),
                                body, lambda);

                            break;
                        }
                        // Parses the selector against the let variable, keeps its body and
                        // re-wraps it as Func<T, R> over that variable; after Select the running
                        // sequence is IEnumerable<R>, the type the typed aggregate tables key on.
                        case select:
                        {
                            isSelector = item.Value.Replace("select(", "").Replace("Select(", "").TrimEnd(')');
                            var select = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;
                            if (select == null)
                            {
                                continue;
                            }

                            selectorExpression = select;
                            body = Expression.Call(
                                SelectFunction
                                    .MakeGenericMethod(letType,
                                        select.Type),
                                body, Expression.Lambda(
                                    typeof(Func<,>).MakeGenericType(letType,
                                        select.Type), select,
                                    let));

                            break;
                        }
                        // A plain Sum applies only when the running sequence has a typed overload,
                        // e.g. after a Select of a decimal member it is IEnumerable<decimal>; on
                        // the raw rows it is skipped. The guarded case has to stay before the
                        // unguarded one because cases are tried in order.
                        case sum when !SumFunctionAggregatorTypes.ContainsKey(body.Type):
                            continue;
                        case sum:
                        {
                            body = Expression.Call(
                                SumFunctionAggregatorTypes[body.Type],
                                body);
                            // exps ignores letter case, and Add throws ArgumentException if the
                            // key is already there, such as an expression key equal to a groupBy
                            // name or a second aggregate in the same entry.
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        // su2m(...) carries its own selector: the call text is stripped, the
                        // selector parsed and the generic Sum<T>(rows, selector) closed over T;
                        // result types without an overload are skipped.
                        case sumV2:
                        {
                            isSelector = item.Value.Replace("su2m(", "").Replace("Su2m(", "").TrimEnd(')');
                            var th = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;
                            selectorExpression = th;
                            if (th == null || !SumV2FunctionAggregatorTypes.ContainsKey(th.Type))
                            {
                                continue;
                            }

                            body = Expression.Call(
                                SumV2FunctionAggregatorTypes[th.Type]
                                    .MakeGenericMethod(letType),
                                body, Expression.Lambda(
                                    typeof(Func<,>).MakeGenericType(letType,
                                        th.Type), th,
                                    let));
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        // Max after an earlier selector in the same entry uses the selector
                        // overload on the group's rows (param, not the running sequence) with a
                        // lambda built from the saved selector body.
                        case max when selectorExpression != null &&
                                      MaxV2FunctionAggregatorTypes.ContainsKey(selectorExpression!.Type):
                        {
                            body = Expression.Call(
                                MaxV2FunctionAggregatorTypes[selectorExpression.Type]
                                    .MakeGenericMethod(letType),
                                param, Expression.Lambda(selectorExpression, let)
                            );
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        // Otherwise Max on a typed sequence, then the generic Max<T> for any other
                        // single-argument generic sequence such as IEnumerable<string>; with
                        // neither, the step is skipped.
                        case max when MaxFunctionAggregatorTypes.ContainsKey(body.Type):
                        {
                            body = Expression.Call(
                                MaxFunctionAggregatorTypes[body.Type],
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        case max when body.Type.IsGenericType && body.Type.GenericTypeArguments.Length == 1:
                        {
                            body = Expression.Call(
                                MaxFunction.MakeGenericMethod(body.Type.GenericTypeArguments[0]),
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        case max:
                            continue;
                        // ma2x(...) with its own selector: the typed overload when one exists for
                        // the result type, otherwise Max<T, R>(rows, selector).
                        case maxV2:
                        {
                            isSelector = item.Value.Replace("ma2x(", "").Replace("Ma2x(", "").TrimEnd(')');
                            var select = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;
                            selectorExpression = select;
                            if (select == null)
                            {
                                continue;
                            }

                            if (MaxV2FunctionAggregatorTypes.ContainsKey(select.Type))
                            {
                                body = Expression.Call(
                                    MaxV2FunctionAggregatorTypes[select.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));
                            }
                            else
                            {
                                body = Expression.Call(
                                    MaxResultFunction
                                        .MakeGenericMethod(letType,
                                            select.Type),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));
                            }

                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        // Min has no case for a saved selector; otherwise it follows the same
                        // typed and generic fallbacks as Max.
                        case min when MinFunctionAggregatorTypes.ContainsKey(body.Type):
                        {
                            body = Expression.Call(
                                MinFunctionAggregatorTypes[body.Type],
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        case min when body.Type.IsGenericType && body.Type.GenericTypeArguments.Length == 1:
                        {
                            body = Expression.Call(
                                MinFunction.MakeGenericMethod(body.Type.GenericTypeArguments[0]),
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        case min:
                            continue;
                        // mi2n(...) works like ma2x, with Min<T, R> as the fallback.
                        case minV2:
                        {
                            isSelector = item.Value.Replace("mi2n(", "").Replace("Mi2n(", "").TrimEnd(')');
                            var select = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;
                            selectorExpression = select;
                            if (select == null)
                            {
                                continue;
                            }

                            if (MinV2FunctionAggregatorTypes.ContainsKey(select.Type))
                            {
                                body = Expression.Call(
                                    MinV2FunctionAggregatorTypes[select.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));
                            }
                            else
                            {
                                body = Expression.Call(
                                    MinResultFunction
                                        .MakeGenericMethod(letType,
                                            select.Type),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));
                            }

                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        // Plain Average uses only the typed table; any other sequence type is
                        // skipped.
                        case average when !AvgFunctionAggregatorTypes.ContainsKey(body.Type):
                            continue;
                        case average:
                        {
                            body = Expression.Call(
                                AvgFunctionAggregatorTypes[body.Type],
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        // av2erage(...) with its own selector; result types without a typed
                        // overload are skipped.
                        case averageV2:
                        {
                            isSelector = item.Value.Replace("av2erage(", "")
                                .Replace("Av2erage(", "").TrimEnd(')');
                            var select1 = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;
                            selectorExpression = select1;

                            if (select1 == null ||
                                !AvgV2FunctionAggregatorTypes.ContainsKey(select1.Type))
                            {
                                continue;
                            }

                            body = Expression.Call(
                                AvgV2FunctionAggregatorTypes[select1.Type]
                                    .MakeGenericMethod(letType),
                                body, Expression.Lambda(
                                    typeof(Func<,>).MakeGenericType(letType,
                                        select1.Type), select1,
                                    let));
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                        // Count is closed over the let type, so Expression.Call throws unless the
                        // running sequence is assignable to IEnumerable<T>, as it is for the raw
                        // rows or rows after Where.
                        case count:
                        {
                            body = Expression.Call(
                                CountFunction
                                    .MakeGenericMethod(letType),
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            break;
                        }
                    }
                }
            }
        }


        // Result class: key properties first, then one property per aggregate produced, in dp
        // order.
        var dType = DynamicClassFactory.CreateType(new List<DynamicProperty>(dp));

        var memberAssignments = new List<MemberAssignment>();
        var paramProperties = dp.Select(e => e.Name).ToArray();
        // Binds each result property to its recorded expression; key properties read from the key
        // parameter, aggregates from their chains over the rows.
        foreach (var propertyName in paramProperties)
        {
            var property = dType.GetProperty(propertyName);
            memberAssignments.Add(Expression.Bind(property!, exps[propertyName]));
        }

        // Result selector (key, xList) => new Result { ... }, matching the GroupBy overload that
        // takes a key selector and a result selector.
        var elementSelector = Expression.Lambda(
            Expression.MemberInit(Expression.New(dType), memberAssignments),
            new[] { groupKeyParameter, param }
        );

        Log.Information("GroupBy KeySelector: {KeySelector}", groupKeySelector);
        Log.Information("ResultSelector ResultSelector: {ResultSelector}", elementSelector);
        // Resolves Queryable.GroupBy<TSource, TKey, TResult>(source, keySelector, resultSelector)
        // by name and type arguments on top of the incoming query's expression.
        var groupByKeySelector = Expression.Call(
            typeof(Queryable), "GroupBy",
            new[] { letType, groupType, dType },
            new Expression[]
            {
                query.Expression, groupKeySelector, elementSelector
            }
        );
        // The provider only builds the query here; nothing runs until it is enumerated.
        return query.Provider.CreateQuery(groupByKeySelector);
    }

    /// <summary>
    /// Dictionary-row group-by over a DbContext: the let section picks the entity type from the
    /// registered IAggregate classes, the source is context.Set of that type, and each group
    /// becomes a Dictionary&lt;string, object&gt; with the keys and every aggregate boxed to
    /// object. Aggregate text goes through AggregatorPattern as in the generic overload. Returns
    /// null when the let section does not resolve to exactly one variable.
    /// </summary>
    public static IQueryable<object?> CreateGroupByExpression(DbContext context,
        ExpandoObject expando)
    {
        IDictionary<string, object?> s = expando;
        IDictionary<string, object?> groupByDictionary = (s["groupBy"] as IDictionary<string, object?>).NotBeNull();
        IDictionary<string, object?> letDictionary = (s["let"] as IDictionary<string, object?>).NotBeNull();
        IDictionary<string, object?> expressionDictionary = (s["expression"] as IDictionary<string, object?>).NotBeNull();


        var letValues = new Dictionary<string, string>();
        var groupByValues = new Dictionary<string, string>();
        var expressionValues = new Dictionary<string, string>();

        // Only string values are copied from each section; nested or non-string entries are
        // ignored.
        foreach (var kvp in letDictionary)
        {
            if (kvp.Value is string valueKeyValue)
                letValues[kvp.Key] = valueKeyValue;
        }

        foreach (var kvp in expressionDictionary)
        {
            if (kvp.Value is string valueKeyValue)
                expressionValues[kvp.Key] = valueKeyValue;
        }

        foreach (var kvp in groupByDictionary)
        {
            if (kvp.Value is string valueKeyValue)
                groupByValues[kvp.Key] = valueKeyValue;
        }

        var lets = letValues.GetLetVariable();
        if (lets.Count == 0)
        {
            return null!;
        }

        var groupByProperties = new List<DynamicProperty>();
        var groupByMember = new Dictionary<string, MemberExpression>(StringComparer.OrdinalIgnoreCase);

        if (lets.Count != 1)
        {
            return null!;
        }

        var le = lets.First();
        var (letKey, let) = le;
        var letKeyString = letKey + "List";
        var letType = let.Type;
        var param = Expression.Parameter(typeof(IEnumerable<>).MakeGenericType(let.Type), letKeyString);
        foreach (var gb in groupByValues)
        {
            var ids = Regex.Replace(gb.Value, $@"\b{letKey}\.", "");

            if (ids.Contains('.'))
            {
                var ip = ids.Split('.');
                Expression exp = MemberExpression.Property(let, (ip[0]).Pascalize());
                for (var index = 1; index < ip.Length; index++)
                {
                    exp = Expression.MakeMemberAccess(exp,
                        MemberExpression.Property(exp, ip[index].Pascalize()).Member);
                }

                groupByMember.Add(gb.Key, (MemberExpression)exp);
                groupByProperties.Add(new DynamicProperty(gb.Key, exp.Type));
            }
            else
            {
                var exp = MemberExpression.Property(let, ids.Pascalize());
                groupByMember.Add(gb.Key, exp);
                groupByProperties.Add(new DynamicProperty(gb.Key, exp.Type));
            }
        }

        var groupByKeyType = DynamicClassFactory.CreateType(groupByProperties, true);

        // Row entries for the key values: each is an Add(name, (object)key.Prop) call placed first
        // in the row initializer.
        var groupByKeyExpressions = new Dictionary<string, ElementInit>(StringComparer.OrdinalIgnoreCase);
        var groupByKeyParameter = Expression.Parameter(groupByKeyType, "key");
        var groupByKeyProperties = new List<MemberAssignment>();
        // Row type and its Add(string, object) method, used to build the ElementInit nodes.
        var groupByKeyProp = typeof(Dictionary<string, object>);
        var groupByKeyPropMethod = groupByKeyProp.GetMethod("Add");
        var groupByKeyParameterPropertyNames =
            groupByProperties.Select(e => e.Name).ToArray();
        foreach (var groupByKeyPropertyName in groupByKeyParameterPropertyNames)
        {
            var originProperty = Expression.Property(groupByKeyParameter, groupByKeyPropertyName);
            groupByKeyProperties.Add(
                Expression.Bind(originProperty.Member, groupByMember[groupByKeyPropertyName])
            );
            if (originProperty is not null)
                groupByKeyExpressions.TryAdd(groupByKeyPropertyName,
                    Expression.ElementInit(groupByKeyPropMethod!,
                        Expression.Constant(groupByKeyPropertyName, typeof(string)),
                        Expression.Convert(originProperty, typeof(object))));
        }

        // Lambda expression for key Selector

        var groupByExpressionKeySelector = Expression.Lambda(
            Expression.MemberInit(Expression.New(groupByKeyType), groupByKeyProperties),
            parameters: new[] { let });

        var expressions = new List<ElementInit>();
        var groupPattern = AggregatorPattern;

        var isSelector = "";
        Expression? selectorExpression = default;
        // Each aggregate step appends an Add(entry key, (object)result) to the row initializer,
        // boxing the result with Convert.
        foreach (var exp in expressionValues)
        {
            var items = groupPattern.Matches(exp.Value);

            if (items.Count == 0)
            {
                continue;
            }

            var expressionAggregatorItems = items.Where(e => e.Success).SelectMany(e => e.Groups.Values)
                .Where(x => x.Success && !IsDigital.IsMatch(x.Name))
                .Select(e => new ExpressionParserItem()
                    { Index = e.Index, Length = e.Length, Name = e.Name.Replace("Var", ""), Value = e.Value })
                .ToArray();
            if (expressionAggregatorItems.Length == 0)
            {
                continue;
            }

            if (expressionAggregatorItems.Length >= 1)
            {
                var body = param as Expression;
                for (var i = 0; i < expressionAggregatorItems.Length; i++)
                {
                    var expressionAggregatorItem = expressionAggregatorItems[i];
                    switch (expressionAggregatorItem.Name)
                    {
                        case where:
                        {
                            var dependLet = Regex.Replace(expressionAggregatorItem.Value
                                .Replace("where(", "").Replace("Where(", "").TrimEnd(')'), $@"\b{letKey}\.", "x.");

                            var lambda = ParserFilterExpression(letType, dependLet);
                            if (lambda == null)
                            {
                                continue;
                            }

                            body = Expression.Call(
                                WhereFunction
                                    .MakeGenericMethod(letType),
                                body, lambda);

                            break;
                        }
                        case select:
                        {
                            isSelector = expressionAggregatorItem.Value.Replace("select(", "").Replace("Select(", "").TrimEnd(')');
                            selectorExpression = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;
                            if (selectorExpression == null)
                            {
                                continue;
                            }

                            body = Expression.Call(
                                SelectFunction
                                    .MakeGenericMethod(letType,
                                        selectorExpression.Type),
                                body, Expression.Lambda(
                                    typeof(Func<,>).MakeGenericType(letType,
                                        selectorExpression.Type), selectorExpression,
                                    let));

                            break;
                        }
                        case sum when !SumFunctionAggregatorTypes.ContainsKey(body.Type):
                            continue;
                        case sum:
                        {
                            body = Expression.Call(
                                SumFunctionAggregatorTypes[body.Type],
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case sumV2:
                        {
                            isSelector = expressionAggregatorItem.Value.Replace("su2m(", "").Replace("Su2m(", "").TrimEnd(')');
                            selectorExpression = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;
                            if (selectorExpression == null ||
                                !SumV2FunctionAggregatorTypes.ContainsKey(selectorExpression.Type))
                            {
                                continue;
                            }

                            body = Expression.Call(
                                SumV2FunctionAggregatorTypes[selectorExpression.Type]
                                    .MakeGenericMethod(letType),
                                body, Expression.Lambda(
                                    typeof(Func<,>).MakeGenericType(letType,
                                        selectorExpression.Type), selectorExpression,
                                    let));
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case max when MaxFunctionAggregatorTypes.ContainsKey(body.Type):
                        {
                            body = Expression.Call(
                                MaxFunctionAggregatorTypes[body.Type],
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case max when body.Type.IsGenericType && body.Type.GenericTypeArguments.Length == 1:
                        {
                            body = Expression.Call(
                                MaxFunction.MakeGenericMethod(body.Type.GenericTypeArguments[0]),
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case max:
                            continue;
                        case maxV2:
                        {
                            isSelector = expressionAggregatorItem.Value.Replace("ma2x(", "").Replace("Ma2x(", "").TrimEnd(')');
                            selectorExpression = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;
                            if (selectorExpression == null)
                            {
                                continue;
                            }

                            if (MaxV2FunctionAggregatorTypes.ContainsKey(selectorExpression.Type))
                            {
                                body = Expression.Call(
                                    MaxV2FunctionAggregatorTypes[selectorExpression.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));
                            }
                            else
                            {
                                body = Expression.Call(
                                    MaxResultFunction
                                        .MakeGenericMethod(letType,
                                            selectorExpression.Type),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));
                            }

                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case min when MinFunctionAggregatorTypes.ContainsKey(body.Type):
                        {
                            body = Expression.Call(
                                MinFunctionAggregatorTypes[body.Type],
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case min when body.Type.IsGenericType && body.Type.GenericTypeArguments.Length == 1:
                        {
                            body = Expression.Call(
                                MinFunction.MakeGenericMethod(body.Type.GenericTypeArguments[0]),
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case min:
                            continue;
                        case minV2:
                        {
                            isSelector = expressionAggregatorItem.Value.Replace("mi2n(", "").Replace("Mi2n(", "").TrimEnd(')');
                            selectorExpression = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;
                            if (selectorExpression == null)
                            {
                                continue;
                            }

                            if (MinV2FunctionAggregatorTypes.ContainsKey(selectorExpression.Type))
                            {
                                body = Expression.Call(
                                    MinV2FunctionAggregatorTypes[selectorExpression.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));
                            }
                            else
                            {
                                body = Expression.Call(
                                    MinResultFunction
                                        .MakeGenericMethod(letType,
                                            selectorExpression.Type),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));
                            }

                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case average when !AvgFunctionAggregatorTypes.ContainsKey(body.Type):
                            continue;
                        case average:
                        {
                            body = Expression.Call(
                                AvgFunctionAggregatorTypes[body.Type],
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case averageV2:
                        {
                            isSelector = expressionAggregatorItem.Value.Replace("av2erage(", "")
                                .Replace("Av2erage(", "").TrimEnd(')');
                            selectorExpression = (ParseSelectExpression(let, isSelector) as LambdaExpression)?.Body;

                            if (selectorExpression == null ||
                                !AvgV2FunctionAggregatorTypes.ContainsKey(selectorExpression.Type))
                            {
                                continue;
                            }

                            body = Expression.Call(
                                AvgV2FunctionAggregatorTypes[selectorExpression.Type]
                                    .MakeGenericMethod(letType),
                                body, Expression.Lambda(
                                    typeof(Func<,>).MakeGenericType(letType,
                                        selectorExpression.Type), selectorExpression,
                                    let));
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case count:
                        {
                            body = Expression.Call(
                                CountFunction
                                    .MakeGenericMethod(letType),
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                    }
                }
            }
        }

        // Row initializer over (key, rows): new Dictionary<string, object> with the key entries
        // followed by the aggregate entries.
        var predicate = Expression.Lambda(
            Expression.ListInit(Expression.New(groupByKeyProp),
                groupByKeyExpressions.Values.Concat(expressions)),
            new[] { groupByKeyParameter, param }
        );

        // Gets DbContext.Set<TEntity>() for the runtime entity type through reflection; the
        // generic, parameterless filter must match exactly one method or Single throws.
        var dynamicQuery = typeof(DbContext).GetMethods().Single(p => p.Name == "Set" && p.ContainsGenericParameters && !p.GetParameters().Any())
                .MakeGenericMethod(letType).Invoke((object) context, null) as IQueryable;
        var groupByKeySelector = Expression.Call(
            typeof(Queryable), "GroupBy",
            new[] { letType, groupByKeyType, groupByKeyProp },
            dynamicQuery!.Expression, groupByExpressionKeySelector, predicate
        );
        // Typed as Dictionary<string, object> rows, matching the result selector's output.
        return dynamicQuery.Provider.CreateQuery<Dictionary<string, object>>(groupByKeySelector);
    }
    
    /// <summary>
    /// gRPC entry point: groupBy, let and expression may each arrive as a Struct (only string
    /// fields kept), a list of strings, or one comma-separated string. For list and string forms
    /// the key is the value with '.' replaced by '_', e.g. "customer.city" gets key customer_city,
    /// and a let string "Ns.Type" names a variable Ns_Type resolved by full type name. Any other
    /// value kind throws InvalidOperationException.
    /// </summary>
    public static IQueryable<Dictionary<string, object>> CreateGroupByGrpcStructExpression(
        DbContext context, Struct s)
    {
        var groupByGrpcValue = s.Fields["groupBy"].NotBeNull();
        var letGrpcValue = s.Fields["let"].NotBeNull();
        var expressionGrpcValue = s.Fields["expression"].NotBeNull();
        var groupByDictionary = new Dictionary<string, string>();
        var expressionDictionary = new Dictionary<string, string>();
        var letValues = new Dictionary<string, string>();
        switch (groupByGrpcValue.KindCase)
        {
            case Value.KindOneofCase.StructValue:
            {
                var groupBy = groupByGrpcValue.StructValue.GrpcStructToDictionary().NotBeNull();
                foreach (var kvp in groupBy)
                {
                    if (kvp.Value is string valueKeyValue)
                        groupByDictionary[kvp.Key] = valueKeyValue;
                }

                break;
            }
            case Value.KindOneofCase.ListValue:
                // Distinct removes repeated strings before ToDictionary, but two different strings
                // that map to the same key, such as "a.b" and "a_b", still make ToDictionary throw
                // ArgumentException.
                groupByDictionary = groupByGrpcValue.ListValue.GrpcListValuesToList().OfType<string>().Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            case Value.KindOneofCase.StringValue:
                groupByDictionary = groupByGrpcValue
                    .StringValue.NotBeNullOrWhiteSpace()
                    .Split(',')
                    .NotBeNullOrEmpty()
                    .Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            default:
                throw new InvalidOperationException();
        }

        switch (letGrpcValue.KindCase)
        {
            case Value.KindOneofCase.StructValue:
            {
                var letGrpc = letGrpcValue.StructValue.GrpcStructToDictionary().NotBeNull();
                foreach (var kvp in letGrpc)
                {
                    if (kvp.Value is string valueKeyValue)
                        letValues[kvp.Key] = valueKeyValue;
                }

                break;
            }
            case Value.KindOneofCase.ListValue:
                letValues = letGrpcValue.ListValue.GrpcListValuesToList().OfType<string>().Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            case Value.KindOneofCase.StringValue:
                letValues = letGrpcValue
                    .StringValue.NotBeNullOrWhiteSpace()
                    .Split(',')
                    .NotBeNullOrEmpty().Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            default:
                throw new InvalidOperationException();
        }

        switch (expressionGrpcValue.KindCase)
        {
            case Value.KindOneofCase.StructValue:
            {
                var expression = expressionGrpcValue
                    .StructValue.GrpcStructToDictionary().NotBeNull();
                foreach (var kvp in expression)
                {
                    if (kvp.Value is string valueKeyValue)
                        expressionDictionary[kvp.Key] = valueKeyValue;
                }

                break;
            }
            case Value.KindOneofCase.ListValue:
                expressionDictionary = expressionGrpcValue.ListValue.GrpcListValuesToList().OfType<string>().Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            case Value.KindOneofCase.StringValue:
                expressionDictionary = expressionGrpcValue
                    .StringValue.NotBeNullOrWhiteSpace()
                    .Split(',')
                    .NotBeNullOrEmpty()
                    .Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            default:
                throw new InvalidOperationException();
        }

        return CreateGroupByExpressionToDictionary(context, letValues, groupByDictionary, expressionDictionary);
    }

    /// <summary>
    /// ExpandoObject implements IDictionary&lt;string, object?&gt;, so it passes straight to the V9
    /// builder.
    /// </summary>
    public static IQueryable<object?> CreateGroupByExpressionV7(DbContext context,
        ExpandoObject expando)
    {
        return CreateGroupByExpressionV9(context, expando);
    }

    /// <summary>
    /// Copies the string values of the three sections and hands them to the shared dictionary
    /// builder.
    /// </summary>
    public static IQueryable<Dictionary<string, object>> CreateGroupByExpressionV9(DbContext context,
        IDictionary<string, object?> s)
    {
        IDictionary<string, object?> groupByDictionary = (s["groupBy"] as IDictionary<string, object?>).NotBeNull();

        IDictionary<string, object?> letDictionary = (s["let"] as IDictionary<string, object?>).NotBeNull();

        IDictionary<string, object?> expressionDictionary = (s["expression"] as IDictionary<string, object?>).NotBeNull();


        var letValues = new Dictionary<string, string>();
        var groupByValues = new Dictionary<string, string>();
        var expressionValues = new Dictionary<string, string>();

        foreach (var kvp in letDictionary)
        {
            if (kvp.Value is string valueKeyValue)
                letValues[kvp.Key] = valueKeyValue;
        }

        foreach (var kvp in expressionDictionary)
        {
            if (kvp.Value is string valueKeyValue)
                expressionValues[kvp.Key] = valueKeyValue;
        }

        foreach (var kvp in groupByDictionary)
        {
            if (kvp.Value is string valueKeyValue)
                groupByValues[kvp.Key] = valueKeyValue;
        }

        return CreateGroupByExpressionToDictionary(context, letValues, groupByValues, expressionValues);
    }

    /// <summary>
    /// Shared dictionary-row builder. The let section must resolve to one registered type; keys
    /// come from groupBy member paths, and each expression is split by
    /// GetAggregatorElementExpressionV2, whose v-items carry their argument text.
    /// ParseSelectExpression returns lambdas, so a selector's result type is read from Body.Type
    /// rather than Type. Returns null if the let section resolves to zero or several variables.
    /// </summary>
    public static IQueryable<Dictionary<string, object>> CreateGroupByExpressionToDictionary(DbContext context,
        Dictionary<string, string> Let,
        Dictionary<string, string> groupBy, Dictionary<string, string> expression)
    {
        var lets = Let.GetLetVariable();
        if (lets.Count == 0)
        {
            return null!;
        }

        var groupByProperties = new List<DynamicProperty>();
        var groupByMember = new Dictionary<string, MemberExpression>(StringComparer.OrdinalIgnoreCase);

        if (lets.Count != 1)
        {
            return null!;
        }

        var le = lets.First();
        var (letKey, let) = le;
        var letKeyString = letKey + "List";
        var letType = let.Type;
        var param = Expression.Parameter(typeof(IEnumerable<>).MakeGenericType(let.Type), letKeyString);
        foreach (var gb in groupBy)
        {
            var ids = Regex.Replace(gb.Value, $@"\b{letKey}\.", "");

            if (ids.Contains('.'))
            {
                var ip = ids.Split('.');
                Expression exp = MemberExpression.Property(let, (ip[0]).Pascalize());
                for (var index = 1; index < ip.Length; index++)
                {
                    exp = Expression.MakeMemberAccess(exp,
                        MemberExpression.Property(exp, ip[index].Pascalize()).Member);
                }

                groupByMember.Add(gb.Key, (MemberExpression)exp);
                groupByProperties.Add(new DynamicProperty(gb.Key, exp.Type));
            }
            else
            {
                var names = ids.Pascalize();
                var exp = MemberExpression.Property(let, names);
                groupByMember.Add(gb.Key, exp);
                groupByProperties.Add(new DynamicProperty(gb.Key, exp.Type));
            }
        }


        var groupByKeyType = DynamicClassFactory.CreateType(groupByProperties, true);


        var groupByKeyExpressions = new Dictionary<string, ElementInit>(StringComparer.OrdinalIgnoreCase);
        var groupByKeyParameter =
            Expression.Parameter(groupByKeyType, "key");
        var groupByKeyProperties = new List<MemberAssignment>();
        var groupByKeyProp = typeof(Dictionary<string, object>);
        var groupByKeyPropMethod = groupByKeyProp.GetMethod("Add");
        var groupByKeyParameterPropertyNames =
            groupByProperties.Select(e => e.Name).ToArray();
        foreach (var groupByKeyPropertyName in groupByKeyParameterPropertyNames)
        {
            // The key selector binds each generated property to its member chain, and the row gets
            // Add(name, (object)key.Prop) for the same key.
            var originProperty = Expression.Property(groupByKeyParameter, groupByKeyPropertyName);
            groupByKeyProperties.Add(
                Expression.Bind(originProperty.Member, groupByMember[groupByKeyPropertyName])
            );
            if ( originProperty is  not null)
                groupByKeyExpressions.TryAdd(groupByKeyPropertyName,
                    Expression.ElementInit(groupByKeyPropMethod!,
                        Expression.Constant(groupByKeyPropertyName, typeof(string)),
                        Expression.Convert(originProperty, typeof(object))));
        }

        // Lambda expression for key Selector

        var groupByExpressionKeySelector = Expression.Lambda(
            Expression.MemberInit(Expression.New(groupByKeyType), groupByKeyProperties),
            parameters: new[] { let });

        var expressions = new List<ElementInit>();
        var isSelector = "";
        Expression? selectorExpression = default;
        foreach (var exp in expression)
        {
            // The entry's text is split into items; an entry yielding no items contributes nothing
            // to the row.
            var expressionAggregatorItems = exp.Value.GetAggregatorElementExpressionV2();
            if (expressionAggregatorItems.Length == 0)
            {
                continue;
            }

            if (expressionAggregatorItems.Length >= 1)
            {
                var body = param as Expression;
                for (var i = 0; i < expressionAggregatorItems.Length; i++)
                {
                    var item = expressionAggregatorItems[i];
                    switch (item.Name)
                    {
                        // The argument text is rewritten from the let variable to x., the name
                        // ParserFilterExpression gives its parameter; with variable o, "o.qty gt
                        // 1" becomes "x.qty gt 1".
                        case vWhere:
                        {
                            Log.Debug("where {DataSelector}", item.Value);
                            var dependLet = Regex.Replace(item.Value, $@"\b{letKey}\.", "x.");
                            var lambda = ParserFilterExpression(letType, dependLet);
                            if (lambda == null)
                            {
                                continue;
                            }

                            body = Expression.Call(
                                WhereFunction
                                    .MakeGenericMethod(letType),
                                body, lambda);

                            break;
                        }
                        // ParseSelectExpression returns a lambda over its own parameter named
                        // after the let variable, so it goes to Select as it is; its Type is the
                        // Func type, hence the element type comes from Body.Type.
                        case vSelect:
                        {
                            isSelector = item.Value;
                            var select = ParseSelectExpression(letType, letKey, isSelector);

                            if (select == null)
                            {
                                continue;
                            }

                            selectorExpression = select;

                            var selectType = select.Type;
                            if (select is LambdaExpression lambda)
                            {
                                selectType = lambda.Body.Type;
                            }

                            body = Expression.Call(
                                SelectFunction
                                    .MakeGenericMethod(letType,
                                        selectType),
                                body, select);

                            break;
                        }
                        // Same typed-table guard as the other builders; results are boxed with
                        // TypeAs to fit the object-valued row.
                        case sum when !SumFunctionAggregatorTypes.ContainsKey(body.Type):
                            continue;
                        case sum:
                        {
                            body = Expression.Call(
                                SumFunctionAggregatorTypes[body.Type],
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        // vSum is a sum(...) call whose argument text is parsed as a selector.
                        case sumV2:
                        {
                            isSelector = item.Value;
                            var select = ParseSelectExpression(letType, letKey, isSelector);
                            if (select == null)
                            {
                                continue;
                            }

                            // A selector qualifies when its own type or, for a lambda, its body
                            // type has a typed Sum overload; the lambda form is the one
                            // ParseSelectExpression produces.
                            if (!SumV2FunctionAggregatorTypes.ContainsKey(select.Type) &&
                                !(select is LambdaExpression selLambda1 &&
                                  SumV2FunctionAggregatorTypes.ContainsKey(selLambda1.Body.Type)))
                            {
                                continue;
                            }

                            // Lambdas go straight into the call; any other expression is wrapped
                            // as Func<T, R> over the let parameter first.
                            if (select is LambdaExpression selLambda)
                                body = Expression.Call(
                                    SumV2FunctionAggregatorTypes[selLambda.Body.Type]
                                        .MakeGenericMethod(letType),
                                    body, selLambda);
                            else
                                body = Expression.Call(
                                    SumV2FunctionAggregatorTypes[select.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));

                            
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case max when MaxFunctionAggregatorTypes.ContainsKey(body.Type):
                        {
                            body = Expression.Call(
                                MaxFunctionAggregatorTypes[body.Type],
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case max when body.Type.IsGenericType && body.Type.GenericTypeArguments.Length == 1:
                        {
                            body = Expression.Call(
                                MaxFunction.MakeGenericMethod(body.Type.GenericTypeArguments[0]),
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case max:
                            continue;
                        // vMax (a max(...) call): the typed overload by result type when one
                        // exists, otherwise Max<T, R>(rows, selector).
                        case maxV2:
                        {
                            isSelector = item.Value;
                            var select = ParseSelectExpression(letType, letKey, isSelector);
                            if (select == null)
                            {
                                continue;
                            }

                            if (select is LambdaExpression selLambda)
                            {
                                if (MaxV2FunctionAggregatorTypes.ContainsKey(selLambda.Body.Type))
                                {
                                    body = Expression.Call(
                                        MaxV2FunctionAggregatorTypes[selLambda.Body.Type]
                                            .MakeGenericMethod(letType),
                                        body, selLambda);
                                }
                                else
                                {
                                    body = Expression.Call(
                                        MaxResultFunction
                                            .MakeGenericMethod(letType,
                                                selLambda.Body.Type),
                                        body, selLambda);
                                }
                            }
                            else if (MaxV2FunctionAggregatorTypes.ContainsKey(select.Type))
                            {
                                body = Expression.Call(
                                    MaxV2FunctionAggregatorTypes[select.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));
                            }
                            else
                            {
                                body = Expression.Call(
                                    MaxResultFunction
                                        .MakeGenericMethod(letType,
                                            select.Type),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));
                            }

                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case min when MinFunctionAggregatorTypes.ContainsKey(body.Type):
                        {
                            body = Expression.Call(
                                MinFunctionAggregatorTypes[body.Type],
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case min when body.Type.IsGenericType && body.Type.GenericTypeArguments.Length == 1:
                        {
                            body = Expression.Call(
                                MinFunction.MakeGenericMethod(body.Type.GenericTypeArguments[0]),
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case min:
                            continue;
                        // vMin follows vMax with the Min tables and Min<T, R> as the fallback.
                        case minV2:
                        {
                            isSelector = item.Value;
                            var select = ParseSelectExpression(letType, letKey, isSelector);
                            if (select == null)
                            {
                                continue;
                            }

                            if (select is LambdaExpression selLambda)
                            {
                                if (MinV2FunctionAggregatorTypes.ContainsKey(selLambda.Body.Type))
                                {
                                    body = Expression.Call(
                                        MinV2FunctionAggregatorTypes[selLambda.Body.Type]
                                            .MakeGenericMethod(letType),
                                        body, selLambda);
                                }
                                else
                                {
                                    body = Expression.Call(
                                        MinResultFunction
                                            .MakeGenericMethod(letType,
                                                selLambda.Body.Type),
                                        body, selLambda);
                                }
                            }
                            else if (MinV2FunctionAggregatorTypes.ContainsKey(select.Type))
                            {
                                body = Expression.Call(
                                    MinV2FunctionAggregatorTypes[select.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));
                            }
                            else
                            {
                                body = Expression.Call(
                                    MinResultFunction
                                        .MakeGenericMethod(letType,
                                            select.Type),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));
                            }

                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case average when !AvgFunctionAggregatorTypes.ContainsKey(body.Type):
                            continue;
                        case average:
                        {
                            body = Expression.Call(
                                AvgFunctionAggregatorTypes[body.Type],
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        // vAverage accepts a selector whose type or body type has a typed Average
                        // overload; others are skipped.
                        case averageV2:
                        {
                            isSelector = item.Value;
                            var select = ParseSelectExpression(letType, letKey, isSelector);
                            if (select == null)
                            {
                                continue;
                            }

                            if (!AvgV2FunctionAggregatorTypes.ContainsKey(select.Type) &&
                                !(select is LambdaExpression selLambda1 &&
                                  AvgV2FunctionAggregatorTypes.ContainsKey(selLambda1.Body.Type)))
                            {
                                continue;
                            }

                            if (select is LambdaExpression selLambda)
                                body = Expression.Call(
                                    AvgV2FunctionAggregatorTypes[selLambda.Body.Type]
                                        .MakeGenericMethod(letType),
                                    body, selLambda);
                            else
                                body = Expression.Call(
                                    AvgV2FunctionAggregatorTypes[select.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            select.Type), select,
                                        let));
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        // Count over the let type, boxed like the other results.
                        case count:
                        {
                            body = Expression.Call(
                                CountFunction
                                    .MakeGenericMethod(letType),
                                body);
                            expressions.Add(Expression.ElementInit(groupByKeyPropMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                    }
                }
            }
        }

        // Row initializer over (key, rows): key entries first, then one entry per aggregate step.
        var elementDictInitializer = Expression.Lambda(
            Expression.ListInit(Expression.New(groupByKeyProp),
                groupByKeyExpressions.Values.Concat(expressions).ToArray()),
            new[] { groupByKeyParameter, param }
        );

        Log.Debug("GroupBy KeySelector: {KeySelector}", groupByExpressionKeySelector);
        Log.Debug("dataSelector {DataSelector}", elementDictInitializer);
        // Same reflective DbContext.Set<TEntity>() lookup as the ExpandoObject builder; GroupBy is
        // applied on top of that set's expression.
        var dynamicQuery =  typeof(DbContext).GetMethods().Single(p=>p.Name=="Set"&&p.ContainsGenericParameters&&!p.GetParameters().Any())
            .MakeGenericMethod(letType).Invoke((object) context, null) as IQueryable;
        var groupByKeySelector = Expression.Call(
            typeof(Queryable), "GroupBy",
            new[] { letType, groupByKeyType, groupByKeyProp },
            dynamicQuery!.Expression, groupByExpressionKeySelector, elementDictInitializer
        );
        Log.Debug("groupByExpressionLambda {GroupByExpressionLambda}", groupByKeySelector);
        return dynamicQuery.Provider.CreateQuery<Dictionary<string, object>>(groupByKeySelector);
    }

    /// <summary>
    /// Generic-source group-by like CreateGroupByExpression&lt;T&gt;, but expression text is split
    /// by GetAggregatorElementExpressionV2 and selectors come from ParseSelectExpression as
    /// lambdas. Each aggregate is recorded three ways: an expression in exps, a property in dp and
    /// an Add entry for a dictionary row; the returned query uses the generated result class.
    /// </summary>
    public static IQueryable CreateGroupByExpressionV8<T>(this IQueryable<T> query, IDictionary<string, object> expando,
        string letParam = "x")
    {
        var s = expando;
        IDictionary<string, object?> groupByDictionary = (s["groupBy"] as IDictionary<string, object?>).NotBeNull();
        IDictionary<string, object?> expressionDictionary = (s["expression"] as IDictionary<string, object?>).NotBeNull();

        var groupBy = new Dictionary<string, string>();
        var expressions = new Dictionary<string, string>();

        foreach (var kvp in expressionDictionary)
        {
            if (kvp.Value is string valueKeyValue)
            {
                expressions[kvp.Key] = valueKeyValue;
            }
        }


        foreach (var kvp in groupByDictionary)
        {
            if (kvp.Value is string valueKeyValue)
            {
                groupBy[kvp.Key] = valueKeyValue;
            }
        }


        var lets = new Dictionary<string, ParameterExpression>
            { { letParam, Expression.Parameter(typeof(T), letParam) } };

        if (lets.Count == 0)
        {
            return query;
        }

        var properties = new List<DynamicProperty>();
        var dp = new List<DynamicProperty>();
        var parameter = new Dictionary<string, MemberExpression>(StringComparer.OrdinalIgnoreCase);
        var exps = new Dictionary<string, Expression>(StringComparer.OrdinalIgnoreCase);


        if (lets.Count != 1)
        {
            return query;
        }

        var le = lets.First();
        var (letKey, let) = le;
        var letKeyString = letKey + "List";
        var letType = let.Type;
        var param = Expression.Parameter(typeof(IEnumerable<>).MakeGenericType(let.Type), letKeyString);
        foreach (var gb in groupBy)
        {
            var ids = Regex.Replace(gb.Value, $@"\b{letKey}\.", "");

            if (ids.Contains('.'))
            {
                var ip = ids.Split('.');
                Expression exp = MemberExpression.Property(let, (ip[0]).Pascalize());
                for (var index = 1; index < ip.Length; index++)
                {
                    exp = Expression.MakeMemberAccess(exp,
                        MemberExpression.Property(exp, ip[index].Pascalize()).Member);
                }

                parameter.Add(gb.Key, (MemberExpression)exp);
                properties.Add(new DynamicProperty(gb.Key, exp.Type));
            }
            else
            {
                var exp = MemberExpression.Property(let, ids.Pascalize());
                parameter.Add(gb.Key, exp);
                properties.Add(new DynamicProperty(gb.Key, exp.Type));
            }
        }

        var groupType = DynamicClassFactory.CreateType(properties);

        // Dictionary-row entries for the keys, built alongside the generated class so both row
        // forms start with the key values.
        var expressionElements = new Dictionary<string, ElementInit>(StringComparer.OrdinalIgnoreCase);
        var groupKeyParameter = Expression.Parameter(groupType, "key");
        var groupKeyParameterProperties = new List<MemberAssignment>();

        var groupKeyPmType = typeof(Dictionary<string, object>);
        var groupKeyPmMethod = groupKeyPmType.GetMethod("Add");
        var groupKeyParameterPropertyNames =
            properties.Select(e => e.Name).ToArray();
        foreach (var groupKeyParameterPropertyName in groupKeyParameterPropertyNames)
        {
            var originProperty = Expression.Property(groupKeyParameter, groupKeyParameterPropertyName);
            groupKeyParameterProperties.Add(
                Expression.Bind(originProperty.Member, parameter[groupKeyParameterPropertyName])
            );
            dp.Add(new DynamicProperty(groupKeyParameterPropertyName, originProperty.Type));
            exps.Add(groupKeyParameterPropertyName, originProperty);
            Console.WriteLine(@"step AA " + groupKeyParameterPropertyName);


            // Each key value is boxed to object before being stored in the dictionary row.
            expressionElements.TryAdd(groupKeyParameterPropertyName,
                Expression.ElementInit(groupKeyPmMethod!,
                    Expression.Constant(groupKeyParameterPropertyName, typeof(string)),
                    Expression.Convert(originProperty, typeof(object))));
        }

        // Lambda expression for key Selector

        var groupKeySelector = Expression.Lambda(
            Expression.MemberInit(Expression.New(groupType), groupKeyParameterProperties),
            new[] { let });

        var expressionItems = new List<ElementInit>();

        var isSelector = "";
        Expression? selectorExpression = default;
        foreach (var exp in expressions)
        {
            var expressionAggregatorItems = exp.Value.GetAggregatorElementExpressionV2();
            if (expressionAggregatorItems.Length == 0)
            {
                continue;
            }

            if (expressionAggregatorItems.Length >= 1)
            {
                var body = param as Expression;
                selectorExpression = null;
                isSelector = "";
                for (var i = 0; i < expressionAggregatorItems.Length; i++)
                {
                    var item = expressionAggregatorItems[i];
                    switch (item.Name)
                    {
                        case vWhere:
                        {
                            var dependLet = Regex.Replace(item.Value, $@"\b{letKey}\.", "x.");
                            var lambda = ParserFilterExpression(letType, dependLet);
                            if (lambda == null)
                            {
                                continue;
                            }

                            body = Expression.Call(
                                WhereFunction
                                    .MakeGenericMethod(letType),
                                body, lambda);

                            break;
                        }
                        // A selector that is not a lambda is wrapped into Func<T, R> over the let
                        // parameter, so after a successful select step selectorExpression is a
                        // lambda and the element type comes from its body.
                        case vSelect:
                        {
                            isSelector = item.Value;
                            selectorExpression = ParseSelectExpression(letType, letKey, isSelector);
                            if (selectorExpression == null)
                            {
                                continue;
                            }

                            var selectType = selectorExpression.Type;
                            if (selectorExpression is LambdaExpression selectLambda)
                            {
                                selectType = selectLambda.Body.Type;
                            }
                            else
                            {
                                selectorExpression = Expression.Lambda(
                                    typeof(Func<,>).MakeGenericType(letType,
                                        selectorExpression.Type), selectorExpression,
                                    let);
                            }

                            body = Expression.Call(
                                SelectFunction
                                    .MakeGenericMethod(letType,
                                        selectType),
                                body, selectorExpression);

                            break;
                        }
                        case sum when !SumFunctionAggregatorTypes.ContainsKey(body.Type):
                            continue;
                        case sum:
                        {
                            body = Expression.Call(
                                SumFunctionAggregatorTypes[body.Type],
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case sumV2:
                        {
                            isSelector = item.Value;
                            selectorExpression = ParseSelectExpression(letType, letKey, isSelector);
                            if (selectorExpression == null)
                            {
                                continue;
                            }

                            if (!SumV2FunctionAggregatorTypes.ContainsKey(selectorExpression.Type) &&
                                !(selectorExpression is LambdaExpression selLambda1 &&
                                  SumV2FunctionAggregatorTypes.ContainsKey(selLambda1.Body.Type)))
                            {
                                continue;
                            }

                            if (selectorExpression is LambdaExpression selLambda)
                                body = Expression.Call(
                                    SumV2FunctionAggregatorTypes[selLambda.Body.Type]
                                        .MakeGenericMethod(letType),
                                    body, selLambda);
                            else
                                body = Expression.Call(
                                    SumV2FunctionAggregatorTypes[selectorExpression.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));

                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        // Max using a saved selector over the group's rows, as in the generic
                        // builder; it is tried before the typed and generic sequence fallbacks.
                        case max when selectorExpression != null &&
                                      MaxV2FunctionAggregatorTypes.ContainsKey(selectorExpression!.Type):
                        {
                            body = Expression.Call(
                                MaxV2FunctionAggregatorTypes[selectorExpression.Type]
                                    .MakeGenericMethod(letType),
                                param, Expression.Lambda(selectorExpression, let)
                            );
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case max when MaxFunctionAggregatorTypes.ContainsKey(body.Type):
                        {
                            body = Expression.Call(
                                MaxFunctionAggregatorTypes[body.Type],
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case max when body.Type.IsGenericType && body.Type.GenericTypeArguments.Length == 1:
                        {
                            body = Expression.Call(
                                MaxFunction.MakeGenericMethod(body.Type.GenericTypeArguments[0]),
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case max:
                            continue;
                        case maxV2:
                        {
                            isSelector = item.Value;
                            selectorExpression = ParseSelectExpression(letType, letKey, isSelector);
                            if (selectorExpression == null)
                            {
                                continue;
                            }

                            if (selectorExpression is LambdaExpression selLambda)
                            {
                                if (MaxV2FunctionAggregatorTypes.ContainsKey(selLambda.Body.Type))
                                {
                                    body = Expression.Call(
                                        MaxV2FunctionAggregatorTypes[selLambda.Body.Type]
                                            .MakeGenericMethod(letType),
                                        body, selLambda);
                                }
                                else
                                {
                                    body = Expression.Call(
                                        MaxResultFunction
                                            .MakeGenericMethod(letType,
                                                selLambda.Body.Type),
                                        body, selLambda);
                                }
                            }
                            else if (MaxV2FunctionAggregatorTypes.ContainsKey(selectorExpression.Type))
                            {
                                body = Expression.Call(
                                    MaxV2FunctionAggregatorTypes[selectorExpression.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));
                            }
                            else
                            {
                                body = Expression.Call(
                                    MaxResultFunction
                                        .MakeGenericMethod(letType,
                                            selectorExpression.Type),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));
                            }

                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case min when MinFunctionAggregatorTypes.ContainsKey(body.Type):
                        {
                            body = Expression.Call(
                                MinFunctionAggregatorTypes[body.Type],
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case min when body.Type.IsGenericType && body.Type.GenericTypeArguments.Length == 1:
                        {
                            body = Expression.Call(
                                MinFunction.MakeGenericMethod(body.Type.GenericTypeArguments[0]),
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case min:
                            continue;
                        case minV2:
                        {
                            isSelector = item.Value;
                            selectorExpression = ParseSelectExpression(letType, letKey, isSelector);
                            if (selectorExpression == null)
                            {
                                continue;
                            }

                            if (selectorExpression is LambdaExpression selLambda)
                            {
                                if (MinV2FunctionAggregatorTypes.ContainsKey(selLambda.Body.Type))
                                {
                                    body = Expression.Call(
                                        MinV2FunctionAggregatorTypes[selLambda.Body.Type]
                                            .MakeGenericMethod(letType),
                                        body, selLambda);
                                }
                                else
                                {
                                    body = Expression.Call(
                                        MinResultFunction
                                            .MakeGenericMethod(letType,
                                                selLambda.Body.Type),
                                        body, selLambda);
                                }
                            }
                            else if (MinV2FunctionAggregatorTypes.ContainsKey(selectorExpression.Type))
                            {
                                body = Expression.Call(
                                    MinV2FunctionAggregatorTypes[selectorExpression.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));
                            }
                            else
                            {
                                body = Expression.Call(
                                    MinResultFunction
                                        .MakeGenericMethod(letType,
                                            selectorExpression.Type),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));
                            }

                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case average when !AvgFunctionAggregatorTypes.ContainsKey(body.Type):
                            continue;
                        case average:
                        {
                            body = Expression.Call(
                                AvgFunctionAggregatorTypes[body.Type],
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.TypeAs(body, typeof(object))));
                            break;
                        }
                        case averageV2:
                        {
                            isSelector = item.Value;
                            selectorExpression = ParseSelectExpression(letType, letKey, isSelector);
                            if (selectorExpression == null)
                            {
                                continue;
                            }

                            if (!AvgV2FunctionAggregatorTypes.ContainsKey(selectorExpression.Type) &&
                                !(selectorExpression is LambdaExpression selLambda1 &&
                                  AvgV2FunctionAggregatorTypes.ContainsKey(selLambda1.Body.Type)))
                            {
                                continue;
                            }

                            if (selectorExpression is LambdaExpression selLambda)
                                body = Expression.Call(
                                    AvgV2FunctionAggregatorTypes[selLambda.Body.Type]
                                        .MakeGenericMethod(letType),
                                    body, selLambda);
                            else
                                body = Expression.Call(
                                    AvgV2FunctionAggregatorTypes[selectorExpression.Type]
                                        .MakeGenericMethod(letType),
                                    body, Expression.Lambda(
                                        typeof(Func<,>).MakeGenericType(letType,
                                            selectorExpression.Type), selectorExpression,
                                        let));

                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                        case count:
                        {
                            body = Expression.Call(
                                CountFunction
                                    .MakeGenericMethod(letType),
                                body);
                            exps.Add(exp.Key, body);
                            dp.Add(new DynamicProperty(exp.Key, body.Type));
                            expressionItems.Add(Expression.ElementInit(groupKeyPmMethod!,
                                Expression.Constant(exp.Key, typeof(string)), Expression.Convert(body, typeof(object))));
                            break;
                        }
                    }
                }
            }
        }


        var dType = DynamicClassFactory.CreateType(new List<DynamicProperty>(dp));

        var memberAssignments = new List<MemberAssignment>();
        var paramProperties = dp.Select(e => e.Name).ToArray();
        foreach (var propertyName in paramProperties)
        {
            var property = dType.GetProperty(propertyName);
            memberAssignments.Add(Expression.Bind(property!, exps[propertyName]));
        }

        var elementSelector = Expression.Lambda(
            Expression.MemberInit(Expression.New(dType), memberAssignments),
            new[] { groupKeyParameter, param }
        );

        // The same row as a Dictionary<string, object> initializer over the same (key, rows)
        // parameters, key entries first; it is written to the debug log.
        var elementDictInitializer = Expression.Lambda(
            Expression.ListInit(Expression.New(groupKeyPmType), expressionElements.Values.Concat(expressionItems).ToArray()),
            new[] { groupKeyParameter, param }
        );

        Log.Debug("GroupBy KeySelector: {KeySelector}", groupKeySelector);
        Log.Debug("dataSelector {DataSelector}", elementDictInitializer);
        Log.Debug("ResultSelector ResultSelector: {ResultSelector}", elementSelector);
        // GroupBy is closed over (T, key class, result class) and uses the class-based result
        // selector.
        var groupByKeySelector = Expression.Call(
            typeof(Queryable), "GroupBy",
            new[] { letType, groupType, dType },
            new Expression[]
            {
                query.Expression, groupKeySelector, elementSelector
            }
        );
        return query.Provider.CreateQuery(groupByKeySelector);
    }

    /// <summary>
    /// Creates a new parameter of the given type named key and parses the selector against it;
    /// blank text yields null.
    /// </summary>
    public static Expression? ParseSelectExpression(Type originalType, string key, string selectExp)
    {
        if (string.IsNullOrWhiteSpace(selectExp))
        {
            return null;
        }

        return ParseSelectExpression(Expression.Parameter(originalType, key), selectExp);
    }

    /// <summary>
    /// Compiles arithmetic over one variable into a lambda: tokens come from XvarSelectionPattern
    /// when the variable is x, otherwise from a pattern built by AnyAggregate, then shunting-yard
    /// with Precedence and EvaluatePostfix. Example: "x.price * x.qty" gives [x.Price, x.Qty, *]
    /// and x =&gt; x.Price * x.Qty, widened if the types differ. Returns null for blank text, no
    /// tokens or no operand.
    /// </summary>
    public static Expression? ParseSelectExpression(ParameterExpression letVariable, string selectExp)
    {
        if (string.IsNullOrWhiteSpace(selectExp))
        {
            return null;
        }

        // A parameter without a name is treated as x.
        const string xexpression = "x";
        var variable = letVariable.Name ?? xexpression;

        var xpattern = XvarSelectionPattern;
        if (variable != xexpression)
        {
            xpattern = AnyAggregate(variable);
        }

        var xitems = xpattern.Matches(selectExp);

        if (xitems.Count == 0)
        {
            return null;
        }

        // Named groups only, in text order; "xVar" and similar group names lose their "Var" suffix
        // so the item name equals the variable name.
        var selectExpressionAggregatorItems = xitems.Where(e => e.Success).SelectMany(e => e.Groups.Values).Where(x =>
                x.Success && !IsDigital.IsMatch(x.Name))
            .Select(e => new ExpressionParserItem()
                { Index = e.Index, Length = e.Length, Name = e.Name.Replace("Var", ""), Value = e.Value }).ToArray();

        if (selectExpressionAggregatorItems.Length == 0)
        {
            return null;
        }


        if (selectExpressionAggregatorItems.Length >= 1)
        {
            var selectPostfix = new List<object>();
            var selectStackOp = new Stack<string>();
            for (var i = 0; i < selectExpressionAggregatorItems.Length; i++)
            {
                var selectItem = selectExpressionAggregatorItems[i];
                switch (selectItem.Name)
                {
                    // Literals: numbers become double constants, quotes are trimmed from strings
                    // and TRUE/FALSE become booleans.
                    case digit:
                        selectPostfix.Add(Expression.Constant(double.Parse(selectItem.Value)));
                        continue;
                    case str:
                        selectPostfix.Add(Expression.Constant(selectItem.Value.Trim('\'')));
                        continue;
                    case reqStr:
                        selectPostfix.Add(Expression.Constant(selectItem.Value.Trim('"')));
                        continue;
                    case tru:
                        selectPostfix.Add(Expression.Constant(true));
                        continue;
                    case fal:
                        selectPostfix.Add(Expression.Constant(false));
                        continue;
                    // Left-associative shunting-yard that stops at "(": in "x.a - x.b - 1" the
                    // second "-" emits the first, giving [a, b, -, 1, -], i.e. (a - b) - 1.
                    case sub:
                    case add or mal or divided or colCase:
                        while (selectStackOp.Count > 0 &&
                               selectStackOp.Peek() != "("
                               && (Precedence.ContainsKey(selectStackOp.Peek()) &&
                                   Precedence[selectStackOp.Peek()] >= Precedence[selectItem.Value]))
                        {
                            selectPostfix.Add(selectStackOp.Pop());
                        }

                        selectStackOp.Push(selectItem.Value);
                        continue;
                    // Parentheses bracket the operator stack; ")" emits operators back to the "("
                    // and then drops it.
                    case opening:
                        selectStackOp.Push("(");
                        continue;
                    case closing:
                        while (selectStackOp.Count > 0 && selectStackOp.Peek() != "(")
                        {
                            selectPostfix.Add(selectStackOp.Pop());
                        }

                        if (selectStackOp.Count > 0 && selectStackOp.Peek() == "(")
                        {
                            selectStackOp.Pop();
                        }

                        continue;
                    // Any other token is a variable path. The variable prefix is stripped and
                    // tokens naming another variable are skipped; the rest become Pascal-cased
                    // property chains, e.g. "x.order.total" becomes x.Order.Total.
                    default:
                    {
                        var property = Regex.Replace(selectItem.Value, $@"\b{selectItem.Name}\.", "");

                        if (!variable.Equals(selectItem.Name))
                        {
                            continue;
                        }

                        if (property.Contains('.'))
                        {
                            var properties = property.Split('.');
                            Expression expression =
                                Expression.Property(letVariable, (properties[0]).Pascalize());

                            for (var index = 1; index < properties.Length; index++)
                            {
                                expression =
                                    MemberExpression.MakeMemberAccess(expression,
                                        Expression.Property(expression,
                                            properties[index].Pascalize()).Member);
                            }

                            selectPostfix.Add(expression);
                            continue;
                        }

                        selectPostfix.Add(Expression.Property(letVariable,
                            property.Pascalize()));
                        break;
                    }
                }
            }

            // Remaining operators are emitted in stack order, top first.
            while (selectStackOp.Count > 0)
            {
                selectPostfix.Add(selectStackOp.Pop());
            }

            // Only a list holding at least one operand is folded; a list of operators alone yields
            // null.
            if (selectPostfix.Count > 0 && selectPostfix.OfType<Expression>().Any())
            {
                var result = Expression.Lambda(EvaluatePostfix(selectPostfix), letVariable);

                return result;
            }
        }

        return null;
    }
}

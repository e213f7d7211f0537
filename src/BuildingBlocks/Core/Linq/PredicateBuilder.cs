/*
 * Turns textual filter descriptions into LINQ expression trees over a type T, and combines such
 * predicates. Build walks a dotted member path from a lambda parameter, then MakeComparison maps
 * an operator spelling to an equality, ordering, string-match or membership node. MakeBinary
 * converts the text operand to the member's type, and MakeList builds a typed list whose Contains
 * is called with the member. MakeComparisonV2 does the same dispatch over an operand that is
 * already an expression, backed by MakeBinaryV2 and the expression-valued MakeList. The And,
 * AndAlso, Or, OrElse and Xor extensions join two predicates by rebinding the second lambda's
 * parameter to the first's, and no state is kept between calls.
 */
using System.Collections;
using System.Globalization;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using BuildingBlocks.Exceptions;
using BuildingBlocks.ServiceContracts;
using Humanizer;
using MapsterMapper;
using Serilog;

namespace BuildingBlocks.Core.Linq;

public static class PredicateBuilder
{
    /// <summary>
    /// Produces a single-parameter lambda whose body is the comparison built by MakeComparison, so
    /// the result can be compiled or passed to a query provider as it stands.
    /// </summary>
    public static Expression<Func<T, bool>> Build<T>(string propertyName, string comparison, string value)
    {
        var xParameter = Expression.Parameter(typeof(T), "x");
        // The path is folded left to right with one Expression.Property per segment, so
        // "Address.City" becomes x.Address.City. A segment that names no member makes
        // Expression.Property throw ArgumentException before any comparison is built.
        var predicate = Expression.Lambda<Func<T, bool>>(
            MakeComparison(
                propertyName.Split('.').Aggregate((Expression)xParameter, Expression.Property),
                comparison,
                value),
            xParameter);

        return predicate;
    }

    /// <summary>
    /// Rewrites a tree by replacing each parameter node that is a key in Subst with its mapped
    /// value. Parameters not in the map come back unchanged, and every other node is walked by the
    /// base ExpressionVisitor.
    /// </summary>
    private class SubstExpressionVisitor : ExpressionVisitor
    {
        /// <summary>
        /// Filled by the caller before Visit. Keys match by reference because ParameterExpression
        /// keeps object equality, so only the exact parameter instance of the second lambda is
        /// replaced.
        /// </summary>
        public readonly Dictionary<Expression, Expression> Subst = new();

        protected override Expression VisitParameter(ParameterExpression node) =>
            Subst.TryGetValue(node, out var newValue) ? newValue : node;
    }

    /// <summary>
    /// Joins the bodies with Expression.And, which on bool operands is a logical AND without
    /// short-circuit, so b's body is evaluated even when a's is false. Any logic value other than
    /// And yields a AND NOT b. The result keeps a's parameter, and b's parameter is rebound to it;
    /// without that rebinding the body would refer to a parameter the new lambda doesn't declare,
    /// and compiling it would fail.
    /// </summary>
    public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> a, Expression<Func<T, bool>> b,
        LogicExpressionType logic = LogicExpressionType.And)
    {
        var param = a.Parameters[0];

        var visitor = new SubstExpressionVisitor();
        // Mapping b's parameter onto a's makes both halves read the same object, e.g. x => x.A > 1
        // and y => y.B < 5 become x => x.A > 1 & x.B < 5.
        visitor.Subst[b.Parameters[0]] = param;

        Expression body = logic == LogicExpressionType.And
            ? Expression.And(a.Body, visitor.Visit(b.Body))
            : Expression.And(a.Body, Expression.Not(visitor.Visit(b.Body)));
        return Expression.Lambda<Func<T, bool>>(body, param);
    }

    /// <summary>
    /// Uses the same rebinding as And, but Expression.AndAlso short-circuits: b's body is skipped
    /// when a's is false, so b may rely on what a checked, such as a non-null member. Passing any
    /// logic other than And produces a &amp;&amp; !b.
    /// </summary>
    public static Expression<Func<T, bool>> AndAlso<T>(this Expression<Func<T, bool>> a, Expression<Func<T, bool>> b,
        LogicExpressionType logic = LogicExpressionType.And)
    {
        var param = a.Parameters[0];

        var visitor = new SubstExpressionVisitor();
        visitor.Subst[b.Parameters[0]] = param;

        Expression expressionBody = logic == LogicExpressionType.And
            ? Expression.AndAlso(a.Body, visitor.Visit(b.Body))
            : Expression.AndAlso(a.Body, Expression.Not(visitor.Visit(b.Body)));

        return Expression.Lambda<Func<T, bool>>(expressionBody, param);
    }

    /// <summary>
    /// With only two arguments, C# picks this overload over the one below, because it needs no
    /// default value filled in. It forwards LogicExpressionType.Or, giving a plain a | b.
    /// </summary>
    public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> a, Expression<Func<T, bool>> b) =>
        Or(a, b, LogicExpressionType.Or);

    /// <summary>
    /// An OR of the two bodies without short-circuit, after rebinding b's parameter. Any logic
    /// other than Or yields a | !b, e.g. "Status == 1 or not Deleted".
    /// </summary>
    public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> a, Expression<Func<T, bool>> b,
        LogicExpressionType logic = LogicExpressionType.Or)
    {
        var param = a.Parameters[0];

        var visitor = new SubstExpressionVisitor();
        visitor.Subst[b.Parameters[0]] = param;

        Expression body = logic == LogicExpressionType.Or
            ? Expression.Or(a.Body, visitor.Visit(b.Body))
            : Expression.Or(a.Body, Expression.Not(visitor.Visit(b.Body)));

        return Expression.Lambda<Func<T, bool>>(body, param);
    }

    /// <summary>
    /// The short-circuit counterpart of Or: b's body runs only when a's is false. A logic other
    /// than Or turns the right side into its negation, a || !b.
    /// </summary>
    public static Expression<Func<T, bool>> OrElse<T>(this Expression<Func<T, bool>> a, Expression<Func<T, bool>> b,
        LogicExpressionType logic = LogicExpressionType.Or)
    {
        var param = a.Parameters[0];

        var visitor = new SubstExpressionVisitor();
        visitor.Subst[b.Parameters[0]] = param;


        Expression body = logic == LogicExpressionType.Or
            ? Expression.OrElse(a.Body, visitor.Visit(b.Body))
            : Expression.OrElse(a.Body, Expression.Not(visitor.Visit(b.Body)));

        return Expression.Lambda<Func<T, bool>>(body, param);
    }

    /// <summary>
    /// True when exactly one body holds. Any other logic value wraps the whole XOR in Not, which
    /// for bools is true when both bodies agree, either both true or both false.
    /// </summary>
    public static Expression<Func<T, bool>> Xor<T>(this Expression<Func<T, bool>> a, Expression<Func<T, bool>> b,
        LogicExpressionType logic = LogicExpressionType.Xor)
    {
        var param = a.Parameters[0];

        var visitor = new SubstExpressionVisitor();
        visitor.Subst[b.Parameters[0]] = param;

        Expression body = logic == LogicExpressionType.Xor
            ? Expression.ExclusiveOr(a.Body, visitor.Visit(b.Body))
            : Expression.Not(Expression.ExclusiveOr(a.Body, visitor.Visit(b.Body)));

        return Expression.Lambda<Func<T, bool>>(body, param);
    }

    /// <summary>
    /// Maps an operator spelling to a node. Spellings match exactly and case-sensitively, so "EQ"
    /// or "eq " reach the default branch and throw NotSupportedException. Equality and ordering go
    /// through MakeBinary with the raw text, string matches lowercase both sides, and in and nin
    /// split the text on commas for MakeList.
    /// </summary>
    private static Expression MakeComparison(Expression left, string comparison, string value)
    {
        Expression expressionResult;
        // http://dev.mysql.com/doc/refman/5.7/en/comparison-operators.html
        switch (comparison)
        {
            case "==":
                expressionResult = MakeBinary(ExpressionType.Equal, left, value);
                break;
            case "=":
                expressionResult = MakeBinary(ExpressionType.Equal, left, value);
                break;
            case "equals to":
                expressionResult = MakeBinary(ExpressionType.Equal, left, value);
                break;
            case "eq":
                expressionResult = MakeBinary(ExpressionType.Equal, left, value);
                break;
            case "!=":
                expressionResult = MakeBinary(ExpressionType.NotEqual, left, value);
                break;
            case "<>":
                expressionResult = MakeBinary(ExpressionType.NotEqual, left, value);
                break;
            case "not equals to":
                expressionResult = MakeBinary(ExpressionType.NotEqual, left, value);
                break;
            case "neq":
                expressionResult = MakeBinary(ExpressionType.NotEqual, left, value);
                break;
            case ">":
                expressionResult = MakeBinary(ExpressionType.GreaterThan, left, value);
                break;
            case "greater than":
                expressionResult = MakeBinary(ExpressionType.GreaterThan, left, value);
                break;
            case "gt":
                expressionResult = MakeBinary(ExpressionType.GreaterThan, left, value);
                break;
            case ">=":
                expressionResult = MakeBinary(ExpressionType.GreaterThanOrEqual, left, value);
                break;
            case "greater than or equal":
                expressionResult = MakeBinary(ExpressionType.GreaterThanOrEqual, left, value);
                break;
            case "gte":
                expressionResult = MakeBinary(ExpressionType.GreaterThanOrEqual, left, value);
                break;
            case "<":
                expressionResult = MakeBinary(ExpressionType.LessThan, left, value);
                break;
            case "less than":
                expressionResult = MakeBinary(ExpressionType.LessThan, left, value);
                break;
            case "lt":
                expressionResult = MakeBinary(ExpressionType.LessThan, left, value);
                break;
            case "<=":
                expressionResult = MakeBinary(ExpressionType.LessThanOrEqual, left, value);
                break;
            case "less than or equal":
                expressionResult = MakeBinary(ExpressionType.LessThanOrEqual, left, value);
                break;
            case "lte":
                expressionResult = MakeBinary(ExpressionType.LessThanOrEqual, left, value);
                break;
            case "contains":
            case "Contains":
            case "EndsWith":
            case "startsWith":
            case "StartsWith":
            case "starts with":
            case "endsWith":
            case "ends with":
                // Lowercasing the member through MakeString and the text here makes the match
                // case-insensitive. The method name comes from Humanizer's Pascalize: "starts
                // with" and "startsWith" both become "StartsWith", and "contains" becomes
                // "Contains". Expression.Call then looks that name up on string with one string
                // argument.
                expressionResult = Expression.Call(MakeString(left),
                    comparison.Pascalize(),
                    Type.EmptyTypes,
                    Expression.Constant(value.ToLower(), typeof(string)));
                break;
            case "in":
            case "In":
                // Split keeps spaces and empty entries, so "a, b" yields "a" and " b", and "a,,b"
                // yields an empty middle entry, which MakeList turns into null for non-string
                // members.
                expressionResult = MakeList(left, value.Split(','));
                break;
            case "nin":
            case "nIn":
            case "NIn":
                // Negates the same membership test, so it holds for members equal to none of the
                // listed values.
                expressionResult = Expression.Not(MakeList(left, value.Split(',')));
                break;
            default:
                throw new NotSupportedException($"Invalid comparison operator '{comparison}'.");
        }

        return expressionResult;
    }

    /// <summary>
    /// Only the first char changes, using invariant casing, so "name" becomes "Name". An empty
    /// string throws IndexOutOfRangeException at val[0].
    /// </summary>
    public static string UpperFirstCharacters(this string val)
    {
        return char.ToUpperInvariant(val[0]) + val[1..];
    }

    /// <summary>
    /// Mirrors UpperFirstCharacters, so "Name" becomes "name"; an empty string throws the same way.
    /// </summary>
    public static string LowerFirstCharacters(this string val)
    {
        return char.ToLowerInvariant(val[0]) + val[1..];
    }

    /// <summary>
    /// For a non-string member, up to three ways of building a list whose Contains takes the member
    /// are tried, each in its own try, so a failure moves on to the next. A string member, or a
    /// non-string one for which every attempt failed, reaches the List&lt;string&gt; form at the
    /// end.
    /// </summary>
    private static Expression MakeList(Expression left, IEnumerable<string> codes)
    {
        if (left.Type != typeof(string))
        {
            try
            {
                // Expression.Call needs the member's type to be reference-assignable to object. A
                // value-typed member such as int therefore makes the call below throw, and control
                // moves to the typed attempt; a reference-typed member is tested against the raw
                // strings.
                var codeList = codes.Cast<object>().ToList();
                var codesMethodInfo = typeof(List<object>).GetMethod("Contains", new[] { typeof(object) }) ??
                                      throw new AppException("Not Implemented Contains", HttpStatusCode.NotImplemented);

                var methodInfo = codesMethodInfo;
                return Expression.Call(Expression.Constant(codeList, typeof(List<object>)), methodInfo,
                    left);
            }
            catch
            {
                // fall through to the typed list conversion
            }

            try
            {
                // A nullable member is converted through its underlying type, so for int? the text
                // "3" becomes the boxed int 3.
                var valueType = Nullable.GetUnderlyingType(left.Type) ?? left.Type;

                // Empty entries become null. Enum names or numbers go through Enum.Parse, and
                // anything else goes through Convert.ChangeType with the current culture, which
                // throws on text like "abc" for int and sends control to the mapper attempt.
                var codeList = codes.Select(value =>
                    string.IsNullOrEmpty(value)
                        ? null
                        : valueType.IsEnum
                            ? Enum.Parse(valueType, value)
                            : Convert.ChangeType(value, valueType)).ToList();

                // The list is typed on the member's own type, e.g. List<int?> for int?, so the
                // Contains found below takes exactly the member's type and Expression.Call needs
                // no conversion.
                Type listType = typeof(List<>).MakeGenericType(left.Type);

                var codesMethodInfo = listType.GetMethod("Contains", new[] { left.Type }) ??
                                      throw new AppException("Not Implemented Contains", HttpStatusCode.NotImplemented);

                var methodInfo = codesMethodInfo;

                // Created by reflection because the element type is known only at run time. Items
                // are added one at a time through the Add method's MethodInfo.
                var genericList = Activator.CreateInstance(listType);

                var addMethod = listType.GetMethod("Add");

                foreach (var codeValue in codeList)
                {
                    addMethod?.Invoke(genericList, new[] { codeValue });
                }

                // The list becomes a constant in the tree, so each evaluation of the predicate
                // tests list.Contains(member).
                return Expression.Call(Expression.Constant(genericList), methodInfo,
                    left);
            }
            catch
            {
                // fall through to the mapper conversion
            }

            try
            {
                var valueType = Nullable.GetUnderlyingType(left.Type) ?? left.Type;
                // The last typed attempt matches the one above, except that a Mapster Mapper
                // converts each text from string to the underlying type.
                var mapper = new Mapper();

                var codeList = codes.Select(value =>
                    string.IsNullOrEmpty(value)
                        ? null
                        : valueType.IsEnum
                            ? Enum.Parse(valueType, value)
                            : mapper.Map(value, typeof(string), valueType)).ToList();

                Type listType = typeof(List<>).MakeGenericType(left.Type);

                var codesMethodInfo = listType.GetMethod("Contains", new[] { left.Type }) ??
                                      throw new AppException("Not Implemented Contains", HttpStatusCode.NotImplemented);
                var methodInfo = codesMethodInfo;

                var genericList = Activator.CreateInstance(listType);

                var addMethod = listType.GetMethod("Add");

                foreach (var codeValue in codeList)
                {
                    addMethod?.Invoke(genericList, new[] { codeValue });
                }

                return Expression.Call(Expression.Constant(genericList), methodInfo,
                    left);
            }
            catch (Exception e)
            {
                // When every typed attempt has failed, the message and stack trace are written to
                // the console and control continues to the string-list form below.
                Console.WriteLine(e.Message + e.StackTrace);
            }
        }

        // Entries stay exactly as split, spaces included, and List<string>.Contains compares them
        // ordinally with the member.
        var stringCodes = codes.ToList();
        var stringCodesMethodInfo = typeof(List<string>).GetMethod("Contains", new[] { typeof(string) }) ??
                                    throw new AppException("Not Implemented Contains", HttpStatusCode.NotImplemented);

        var method = stringCodesMethodInfo;
        return Expression.Call(Expression.Constant(stringCodes, typeof(List<string>)), method,
            left);
    }

    /// <summary>
    /// A string member is lowercased directly. Any other type is first turned into text by its
    /// ToString, so an int 42 becomes "42". The parameterless ToLower uses the current culture.
    /// </summary>
    private static Expression MakeString(Expression source)
    {
        return Expression.Call(source.Type == typeof(string)
                ? source
                : Expression.Call(
                    source, "ToString", Type.EmptyTypes
                ), "ToLower",
            Type.EmptyTypes);
    }

    /// <summary>
    /// Converts the text operand to the member's type and builds the binary node. Strings skip
    /// conversion, and ordering on strings becomes CompareTo against 0, because
    /// Expression.MakeBinary finds no &lt; or &gt; operator on string.
    /// </summary>
    private static Expression MakeBinary(ExpressionType type, Expression left, string value,
        IFormatProvider? provider = null)
    {
        object? typedValue = value;
        if (left.Type != typeof(string))
        {
            // An empty text against a non-string member means null. A non-nullable member is first
            // lifted to its Nullable form so that the null constant below has a type that can hold
            // it: x.Age compared with "" becomes (int?)x.Age == null.
            if (string.IsNullOrEmpty(value))
            {
                typedValue = null;
                if (Nullable.GetUnderlyingType(left.Type) == null)
                    left = Expression.Convert(left,
                        typeof(Nullable<>).MakeGenericType(left.Type));
            }
            else
            {
                // The underlying type drives parsing, so "5" for an int? member becomes the boxed
                // int 5, which Expression.Constant accepts for int?. Guids use Guid.Parse, enums
                // use Enum.Parse, and the rest use Convert.ChangeType with the given provider, or
                // with the current culture when the provider is null.
                var valueType = Nullable.GetUnderlyingType(left.Type) ?? left.Type;
                typedValue = valueType.IsEnum
                    ? Enum.Parse(valueType, value)
                    : valueType == typeof(Guid)
                        ? Guid.Parse(value, provider)
                        : Convert.ChangeType(value, valueType, provider);
            }
        }
        else
        {
            var compareToInfo = typeof(string).GetMethod("CompareTo", new[] { typeof(string) });

            // Only the ordering operators need CompareTo. Equal and NotEqual on strings fall
            // through to a direct node, which binds to string's == or != operator.
            if (type is ExpressionType.LessThan or ExpressionType.LessThanOrEqual or ExpressionType.GreaterThan
                or ExpressionType.GreaterThanOrEqual)
            {
                if (compareToInfo is null)
                    throw new ArgumentException("CompareTo Not Be Null", "CompareTo");
                // For example, name > "m" becomes x.Name.CompareTo("m") > 0, where the call's int
                // result is compared with the constant 0 typed as int.
                var compareToExpression = Expression.Call(left, compareToInfo,
                    Expression.Constant(value, typeof(string)));

                typedValue = 0;
                return Expression.MakeBinary(type, compareToExpression,
                    Expression.Constant(typedValue, compareToExpression.Type));
            }
        }

        // The constant carries the member's type, which may be the Nullable type lifted above, so
        // both sides of the node match.
        var right = Expression.Constant(typedValue, left.Type);
        return Expression.MakeBinary(type, left, right);
    }

    /// <summary>
    /// Reads items from the operand only when it is a ConstantExpression; any other operand leaves
    /// the list empty, which leads to the null-equality form below. A string constant is split on
    /// commas with trimming, dropping empty entries and stripping one matching pair of single or
    /// double quotes, so "'a', \"b\", c" gives a, b and c. List and other enumerable constants are
    /// copied item by item.
    /// </summary>
    private static Expression MakeList(Expression left, Expression value)
    {
        object? codes = null;

        if (value is ConstantExpression xConstantExpression)
        {
            codes = xConstantExpression.Value;
        }

        List<object?> codeList = new();
        if (codes is string codeSting)
        {
            var items = codeSting.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            foreach (var item in items)
            {
                if (item.StartsWith('\'') && item.EndsWith('\''))
                {
                    codeList.Add(item[1..^1]);
                }
                else if (item.StartsWith('\"') && item.EndsWith('\"'))
                {
                    codeList.Add(item[1..^1]);
                }
                else
                {
                    codeList.Add(item);
                }
            }
        }
        else if (codes is IList list)
        {
            foreach (var val in list)
            {
                codeList.Add(val);
            }
        }
        else if (codes is IEnumerable items)
        {
            foreach (var item in items)
            {
                codeList.Add(item);
            }
        }
        else if (codes is Array array)
        {
            foreach (var item in array)
            {
                codeList.Add(item);
            }
        }

        // Conversion happens only when the member isn't a string and its type differs from the
        // operand's, as with an int? member tested against a string constant.
        if (left.Type != value.Type && left.Type != typeof(string))
        {
            var valueType = Nullable.GetUnderlyingType(left.Type) ?? left.Type;

            if (codeList is { Count: > 0 })
            {
                // Quotes are stripped again here because items from list or enumerable constants
                // skipped the string-splitting step. Each item then goes to CommonHelper.To with
                // the underlying type and the invariant culture.
                var codeList2 = codeList.Select(v =>
                {
                    if (v is string str)
                    {
                        if (str.StartsWith('\'') && str.EndsWith('\''))
                        {
                            v = str[1..^1];
                        }
                        else if (str.StartsWith('\"') && str.EndsWith('\"'))
                        {
                            v = str[1..^1];
                        }
                    }

                    return CommonHelper.To(v, valueType, CultureInfo.InvariantCulture);
                });

                // The list is typed on the field's own type, so Contains accepts a nullable field.
                Type genericListType = typeof(List<>).MakeGenericType(left.Type);

                var genericList = Activator.CreateInstance(genericListType);

                var addMethod = genericListType.GetMethod("Add", new[] { left.Type }) ??
                                throw new AppException("Not Implemented Add", HttpStatusCode.NotImplemented);
                // Only results whose run-time type is exactly the underlying type are added, so
                // nulls and anything converted to some other type are dropped instead of reaching
                // the Add call.
                codeList2.Where(e => e is not null &&
                                     e.GetType() == valueType)
                    .ToList()
                    .ForEach(e => { addMethod.Invoke(genericList, new[] { e }); });
                var contains = genericListType.GetMethod("Contains", new[] { left.Type }) ??
                               throw new AppException("Not Implemented Contains", HttpStatusCode.NotImplemented);

                var methodInfo = contains;

                return Expression.Call(Expression.Constant(genericList), methodInfo,
                    left);
            }
            else
            {
                // With nothing to match, the node becomes member == null, with a non-nullable
                // member lifted to Nullable first. So "in" with an empty list holds only for null
                // members, and "nin" holds for all others.
                string? id = null;
                if (Nullable.GetUnderlyingType(left.Type) == null)
                    left = Expression.Convert(left,
                        typeof(Nullable<>).MakeGenericType(left.Type));
                return Expression.MakeBinary(ExpressionType.Equal, left,
                    Expression.Convert(Expression.Constant(id, left.Type), left.Type));
            }
        }
        else
        {
            // String members, and members whose type already equals the operand's, are tested
            // against the non-null items turned into text by ToString and compared ordinally by
            // List<string>.Contains.
            var stringCodes = codeList.Where(e => e is not null)
                .Select(e => e!.ToString()).ToList();
            var stringCodesMethodInfo = typeof(List<string>).GetMethod("Contains", new[] { typeof(string) }) ??
                                        throw new AppException("Not Implemented Contains", HttpStatusCode.NotImplemented);

            var method = stringCodesMethodInfo;
            return Expression.Call(Expression.Constant(stringCodes, typeof(List<string>)), method,
                left);
        }
    }

    /// <summary>
    /// Reads and parses the operand's items like the expression-valued MakeList, with the same null
    /// equality when no items are found. Here the list is typed on the underlying type, not the
    /// member's type, and membership is tested with Enumerable.Contains&lt;T&gt; over an
    /// Enumerable.OfType&lt;T&gt; sequence instead of List&lt;T&gt;.Contains.
    /// </summary>
    private static Expression MakeListV3(Expression left, Expression value)
    {
        object? codes = null;

        if (value is ConstantExpression xConstantExpression)
        {
            codes = xConstantExpression.Value;
        }

        List<object?> codeList = new();
        if (codes is string codeSting)
        {
            var items = codeSting.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            foreach (var item in items)
            {
                if (item.StartsWith('\'') && item.EndsWith('\''))
                {
                    codeList.Add(item[1..^1]);
                }
                else if (item.StartsWith('\"') && item.EndsWith('\"'))
                {
                    codeList.Add(item[1..^1]);
                }
                else
                {
                    codeList.Add(item);
                }
            }
        }
        else if (codes is IList list)
        {
            foreach (var val in list)
            {
                codeList.Add(val);
            }
        }
        else if (codes is IEnumerable items)
        {
            foreach (var item in items)
            {
                codeList.Add(item);
            }
        }
        else if (codes is Array array)
        {
            foreach (var item in array)
            {
                codeList.Add(item);
            }
        }

        if (left.Type != value.Type && left.Type != typeof(string))
        {
            var valueType = Nullable.GetUnderlyingType(left.Type) ?? left.Type;

            if (codeList is { Count: > 0 })
            {
                var selectItems = codeList.Select(v =>
                {
                    if (v is string str)
                    {
                        if (str.StartsWith('\'') && str.EndsWith('\''))
                        {
                            v = str[1..^1];
                        }
                        else if (str.StartsWith('\"') && str.EndsWith('\"'))
                        {
                            v = str[1..^1];
                        }
                    }

                    return CommonHelper.To(v, valueType, CultureInfo.InvariantCulture);
                });

                // Typed on the underlying type, so an int? member gets a List<int>.
                Type genericListType = typeof(List<>).MakeGenericType(valueType);

                var genericList = Activator.CreateInstance(genericListType);

                var addMethod = genericListType.GetMethod("Add", new[] { valueType }) ??
                                throw new AppException("Not Implemented Add", HttpStatusCode.NotImplemented);
                var codeList2 = selectItems.Where(e => e is not null &&
                 e.GetType() == valueType).ToArray();

                // The generic OfType that takes one argument is found by reflection and closed
                // over the underlying type. Invoking it wraps the filtered array in an
                // IEnumerable<T> sequence, which is enumerated each time the predicate runs.
                var ofTypeMethodInfo = typeof(System.Linq.Enumerable).GetMethods()
                    .First(m => m.Name == "OfType" && m.GetParameters().Length == 1 && m.IsGenericMethod && m.GetGenericArguments().Length == 1)
                    .MakeGenericMethod(valueType);

                object[] args = new object[] { codeList2 };
                var arrayData = ofTypeMethodInfo.Invoke(null, args);
                Log.Debug("ArrayType: {ArrayType}, ArrayValues: {ArrayValues} ",
                    arrayData?.GetType(), arrayData);

                // Picks the Contains<TSource>(source, value) overload with two parameters, not the
                // one that also takes an equality comparer. It is called as a static method, with
                // the sequence constant first and the member second.
                var contains = typeof(System.Linq.Enumerable).GetMethods()
                    .First(m => m.Name == "Contains" && m.GetParameters().Length == 2 && m.IsGenericMethod &&
                                m.GetGenericArguments().Length == 1)
                    .MakeGenericMethod(valueType);

                if (contains is null)
                    throw new AppException("Not Implemented Contains", HttpStatusCode.NotImplemented);

                var methodInfo = contains;
                Log.Debug("methodInfo: {MethodInfo}, ArrayValues: {ArrayValues} ",
                    methodInfo, arrayData);

                var c = Expression.Constant(arrayData);
                return Expression.Call(methodInfo, c, left);
            }

            // Reached only with an empty item list, giving the same null equality as in MakeList.
            string? id = null;
            if (Nullable.GetUnderlyingType(left.Type) == null)
                left = Expression.Convert(left,
                    typeof(Nullable<>).MakeGenericType(left.Type));
            var bin = Expression.MakeBinary(ExpressionType.Equal, left,
                Expression.Convert(Expression.Constant(id, left.Type), left.Type));
            return bin;
        }

        // Each item's text has single quotes and then double quotes trimmed from both ends
        // independently, so the quotes need not form a matching pair.
        var stringCodes = codeList.Where(e => e is not null)
            .Select(e => e!.ToString()?.Trim('\'')?.Trim('\"')).ToList();
        var stringCodesMethodInfo = typeof(List<string>).GetMethod("Contains", new[] { typeof(string) }) ??
                                    throw new AppException("Not Implemented Contains", HttpStatusCode.NotImplemented);

        var method = stringCodesMethodInfo;
        return Expression.Call(Expression.Constant(stringCodes, typeof(List<string>)), method,
            left);
    }

    /// <summary>
    /// This is the expression-valued form of MakeComparison. It accepts more aliases and negated
    /// string operators. Like MakeComparison, it lowercases both sides of a string match.
    /// </summary>
    public static Expression MakeComparisonV2(Expression left, Expression value, string comparison)
    {
        // Spellings listed together share one branch. Matching is exact and case-sensitive, and
        // any other spelling throws NotSupportedException.
        Expression expressionResult;
        // http://dev.mysql.com/doc/refman/5.7/en/comparison-operators.html
        switch (comparison)
        {
            case "eq":
            case "==":
            case "equals to":
            case "equal":
            case "=":
                expressionResult = MakeBinaryV2(ExpressionType.Equal, left, value);
                break;
            case "ne":
            case "<>":
            case "!=":
            case "neq":
            case "not equals to":
            case "notEqual":
                expressionResult = MakeBinaryV2(ExpressionType.NotEqual, left, value);
                break;
            case "gt":
            case "GreaterThan":
            case "greater than":
            case ">":
                expressionResult = MakeBinaryV2(ExpressionType.GreaterThan, left, value);
                break;
            case ">=":
            case "gte":
            case "greater than or equal":
            case "GreaterThanOrEqual":
                expressionResult = MakeBinaryV2(ExpressionType.GreaterThanOrEqual, left, value);
                break;
            case "lt":
            case "less than":
            case "LessThan":
            case "<":
                expressionResult = MakeBinaryV2(ExpressionType.LessThan, left, value);
                break;
            case "<=":
            case "lte":
            case "less than or equal":
            case "LessThanOrEqual":
                expressionResult = MakeBinaryV2(ExpressionType.LessThanOrEqual, left, value);
                break;
            case "co":
            case "Contains":
            case "contains":
            case "c":
                // For example, a constant "Ab" yields x.Name.ToLower().Contains("Ab".ToLower()):
                // the operand's lowercasing stays as a call inside the tree.
                expressionResult = Expression.Call(MakeString(left),
                    "Contains",
                    Type.EmptyTypes,
                    MakeString(value));
                break;
            case "sw":
            case "starts with":
            case "StartsWith":
            case "startsWith":
            case "s":
                expressionResult = Expression.Call(MakeString(left),
                    "StartsWith",
                    Type.EmptyTypes,
                    MakeString(value));
                break;
            case "ew":
            case "ends with":
            case "endsWith":
            case "EndsWith":
            case "e":
                expressionResult = Expression.Call(MakeString(left),
                    "EndsWith",
                    Type.EmptyTypes,
                    MakeString(value));
                break;
            case "!c":
            case "!co":
            case "notContains":
            case "not contains":
                // The negated forms wrap the same call in Not, so "!c" holds wherever "contains"
                // would not.
                expressionResult = Expression.Not(Expression.Call(MakeString(left),
                    "Contains",
                    Type.EmptyTypes,
                    MakeString(value)));
                break;
            case "!s":
            case "!sw":
            case "notStartsWith":
            case "not starts with":
            case "not startsWith":
                expressionResult = Expression.Not(Expression.Call(MakeString(left),
                    "StartsWith",
                    Type.EmptyTypes,
                    MakeString(value)));
                break;
            case "!e":
            case "!ew":
            case "not ends with":
            case "notEndsWith":
            case "not endsWith":
                expressionResult = Expression.Not(Expression.Call(MakeString(left),
                    "EndsWith",
                    Type.EmptyTypes,
                    MakeString(value)));
                break;
            case "in":
            case "In":
                // The operand is passed on as an expression, and MakeList takes items only from a
                // constant operand.
                expressionResult = MakeList(left, value);
                break;
            case "nin":
            case "NIn":
            case "nIn":
                expressionResult = Expression.Not(MakeList(left, value));
                break;
            default:
                throw new NotSupportedException($"Invalid comparison operator '{comparison}'.");
        }

        return expressionResult;
    }

    /// <summary>
    /// Aligns the operand with the member's type before building the node. A non-null constant
    /// operand of a different type is converted, so a constant "5" against an int? member becomes
    /// Constant(5, int?). A non-constant operand, or a null constant, is wrapped in
    /// Expression.Convert to the member's type instead.
    /// </summary>
    private static Expression MakeBinaryV2(ExpressionType type, Expression left, Expression value,
        IFormatProvider? provider = null)
    {
        object? typedValue = null;
        if (value is ConstantExpression valueExpression)
        {
            typedValue = valueExpression.Value;
        }

        if (left.Type is not null && (value.Type is not null && left.Type != value.Type &&
                                      left.Type != typeof(string)))
        {
            if (typedValue is not null)
            {
                var valueType = Nullable.GetUnderlyingType(left.Type) ??
                                left.Type;
                // Enums are parsed from the value's ToString, Guids from its formatted text, and
                // other types go through Convert.ChangeType with the provider, which falls back to
                // the current culture when it is null.
                typedValue = valueType.IsEnum
                    ? Enum.Parse(valueType, typedValue.ToString() ?? string.Empty)
                    : valueType == typeof(Guid)
                        ? Guid.Parse($"{typedValue}", provider)
                        : Convert.ChangeType(typedValue, valueType, provider);

                value = Expression.Constant(typedValue, left.Type);
            }
            else
            {
                value = Expression.Convert(value, left.Type);
            }
        }
        else if (left.Type == typeof(string))
        {
            // String ordering becomes CompareTo against 0, as in MakeBinary, except that the
            // operand expression itself is the argument.
            var compareToInfo = typeof(string).GetMethod("CompareTo", new[] { typeof(string) });

            if (type == ExpressionType.GreaterThan
                || type == ExpressionType.GreaterThanOrEqual
                || type == ExpressionType.LessThan
                || type == ExpressionType.LessThanOrEqual)
            {
                ArgumentNullException.ThrowIfNull(compareToInfo, "CompareTo");
                var compareToExpression = Expression.Call(left, compareToInfo,
                    value);

                typedValue = 0;
                return Expression.MakeBinary(type, compareToExpression, Expression.Constant(typedValue,
                    compareToExpression.Type));
            }
        }

        // Reached for matching types, for string equality and after the conversion above.
        // Expression.MakeBinary throws if no operator exists for the two types.
        return Expression.MakeBinary(type, left, value);
    }
}

/*
 * Turns filter text and small arithmetic formulas into LINQ expression trees, and builds grouped
 * EF Core queries from a protobuf Struct. FilterParserRegexV5 cuts filter text into tokens. A
 * shunting-yard pass then reorders them into postfix, keeping comparison operators on one stack
 * and arithmetic, logic and parenthesis tokens on another. EvaluateFilterPostfix folds that
 * postfix into a bool lambda over a parameter named x. Formula dictionaries go through
 * AnyAggregate, a single-stack postfix pass and EvaluatePostfix, which hands each operator to
 * EvaluateMathematicalOperationsExpression. CreateGroupByExpression combines these steps and
 * relies on the type registries and reflected Enumerable method tables that type initialization
 * fills; aggregate types from other assemblies need InitExpressionParserExtension before use.
 */
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using App.Grpc.Protobuf.Common.v1.DTO;
using BuildingBlocks.Core.Linq;
using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts;
using BuildingBlocks.ServiceContracts.EfHelpers;
using BuildingBlocks.Validation.Extensions;
using Humanizer;
using Microsoft.EntityFrameworkCore;
using Serilog;
using static BuildingBlocks.ServiceContracts.StructConverterExtensions;
using Struct = Google.Protobuf.WellKnownTypes.Struct;
using Value = Google.Protobuf.WellKnownTypes.Value;

// ReSharper disable LoopCanBeConvertedToQuery

namespace BuildingBlocks.EFCore.EFQuery;

public static partial class ExpressionParserExtension
{
    /// <summary>
    /// These constants double as regex group names and as operator tokens in postfix lists, so a
    /// rename must be matched in the patterns. field names the left-hand property path, and
    /// valueField names a property path used as a comparison value.
    /// </summary>
    public const string valueField = "valueField";
    public const string field = "field";

    /// <summary>
    /// Comparison operators enter postfix as their group names, not the matched text, so "&lt;=",
    /// "LTE" and " lte " all become the token lte.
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
    /// Logical connectors. In Precedence both rank 10, above arithmetic and below not.
    /// </summary>
    public const string and = "and";
    public const string or = "or";

    /// <summary>
    /// Every digit token is parsed with double.Parse, so 18 becomes the double 18.0 whatever the
    /// compared field's type.
    /// </summary>
    public const string digit = "digit";

    /// <summary>
    /// Arithmetic group names. These operators enter postfix as the matched symbol (+, -, *, /,
    /// ??), which is what Precedence and EvaluateMathematicalOperationsExpression switch on.
    /// </summary>
    public const string add = "add";
    public const string sub = "sub";
    public const string divided = "divided";
    public const string mal = "mal";

    /// <summary>
    /// Parentheses, plus colCase, the ?? null-coalescing operator.
    /// </summary>
    public const string opening = "opening";
    public const string closing = "closing";
    public const string colCase = "colCase";

    /// <summary>
    /// Literal kinds: str is single-quoted, reqStr double-quoted, nil is null or nul, and fal and
    /// tru are booleans in any letter case.
    /// </summary>
    public const string str = "str";
    public const string nil = "nil";
    public const string reqStr = "reqStr";
    public const string fal = "fal";
    public const string tru = "tru";

    /// <summary>
    /// isIn and notIn carry the group names "in" and "nin"; notOp is the standalone negation token.
    /// </summary>
    public const string isIn = "in";
    public const string notIn = "nin";
    public const string notOp = "not";

    /// <summary>
    /// A bracketed list such as [1,2,3]. ParserFilterExpression accepts it only directly after in
    /// or nin.
    /// </summary>
    public const string inValues = "inValues";

    /// <summary>
    /// First-generation pattern: each whole comparison "field op value" is one match. Word
    /// operators need whitespace on both sides, so "x.Age gt 18" yields groups field=x.Age, gt and
    /// digit=18. and/or match as &amp;, &amp;&amp;, |, || or the words with a non-word character on
    /// each side.
    /// </summary>
    public static readonly Regex FilterParserRegex = MyFilterParserRegex();

    [GeneratedRegex(@"((?<field>(?<field>x\.\w+(\.\w+)?)|(?<field>\w+(\.\w+)?))\s*((?<lt><|\s[lL][tT]\s)|(?<lte>=<|<=|\s[lL][tT][eE]\s)|(?<gt>>|\s[gG][tT]\s)|(?<gte>=>|>=|\s[gG][tT][eE]\s)|(?<eq>:|={1,2}|\s[eE][qQ]\s)|(?<ne>!=|\s[nN][eE]\s)|(?<contains>\s[cC]\s)|(?<startsWith>\s[sS][wW]?\s)|(?<endsWith>\s[eE][wW]?\s)|(?<notContains>\s![cC]\s)|(?<notStartsWith>\s![sS][wW]?\s)|(?<notEndsWith>\s![eE][wW]?\s))\s*((?<valueField>x\.\w+(\.\w+)?)|(?<nil>\b[Nn][Uu][Ll][Ll]?)|(?<str>'[^']+')|(?<reqStr>""[^""]+"")|(?<fal>\b[Ff][Aa][Ll][Ss][Ee])|(?<tru>\b[Tt][Rr][Uu][Ee])|(?<digit>\d+(\.\d+)?)))|((?<and>&{1,2}|[^\w][aA][nN][dD][^\w])|(?<or>\|{1,2}|[^\w][oO][rR][^\w]))|(?<opening>\()|(?<closing>\))",
        RegexOptions.Compiled)]
    private static partial Regex MyFilterParserRegex();

    /// <summary>
    /// Same as FilterParserRegex, plus "not in" and "in" operators that take a bracketed value list
    /// such as x.Id in [1,2].
    /// </summary>
    public static readonly Regex FilterParserRegexV2 = MyFilterParserRegexV2();

    // ReSharper disable once StringLiteralTypo
    [GeneratedRegex(
        @"((?<field>(?<field>x\.\w+(\.\w+)?)|(?<field>\w+(\.\w+)?))\s*((?<lt><|\s[lL][tT]\s)|(?<lte>=<|<=|\s[lL][tT][eE]\s)|(?<gt>>|\s[gG][tT]\s)|(?<gte>=>|>=|\s[gG][tT][eE]\s)|(?<eq>:|={1,2}|\s[eE][qQ]\s)|(?<ne>!=|\s[nN][eE]\s)|(?<nin>\s[nN][oO][tT]\s[iI][nN]\s)|(?<in>\s[iI][nN]\s)|(?<contains>\s[cC]\s)|(?<startsWith>\s[sS][wW]?\s)|(?<endsWith>\s[eE][wW]?\s)|(?<notContains>\s![cC]\s)|(?<notStartsWith>\s![sS][wW]?\s)|(?<notEndsWith>\s![eE][wW]?\s))\s*((?<valueField>x\.\w+(\.\w+)?)|(?<nil>\b[Nn][Uu][Ll][Ll]?)|(?<inValues>\[[^\]]+\])|(?<str>'[^']+')|(?<reqStr>""[^""]+"")|(?<fal>\b[Ff][Aa][Ll][Ss][Ee])|(?<tru>\b[Tt][Rr][Uu][Ee])|(?<digit>\d+(\.\d+)?)))|((?<and>&{1,2}|[^\w][aA][nN][dD][^\w])|(?<or>\|{1,2}|[^\w][oO][rR][^\w]))|(?<opening>\()|(?<closing>\))",
        RegexOptions.Compiled)]
    private static partial Regex MyFilterParserRegexV2();

    /// <summary>
    /// Wraps each comparison in fieldComparisons, operation and rightValue groups. It also allows
    /// paths deeper than two segments after x and adds a standalone not token.
    /// </summary>
    public static readonly Regex FilterParserRegexV3 = MyFilterParserRegexV3();

    // ReSharper disable once StringLiteralTypo
    [GeneratedRegex(
        @"(?<fieldComparisons>(?<field>(?<field>x(\.\w+){1,})|(?<field>\w+[\.\w]+?))\s*(?<operation>(?<lt><|\s[lL][tT]\s)|(?<lte>=<|<=|\s[lL][tT][eE]\s)|(?<gt>>|\s[gG][tT]\s)|(?<gte>=>|>=|\s[gG][tT][eE]\s)|(?<eq>:|={1,2}|\s[eE][qQ]\s)|(?<ne>!=|\s[nN][eE]\s)|(?<in>\s[iI][nN]\s)|(?<contains>\s[cC]\s)|(?<startsWith>\s[sS][wW]?\s)|(?<endsWith>\s[eE][wW]?\s)|(?<notContains>\s![cC]\s)|(?<notStartsWith>\s![sS][wW]?\s)|(?<notEndsWith>\s![eE][wW]?\s))\s*(?<rightValue>(?<valueField>x\.\w+(\.\w+)?)|(?<nil>[^\w\(\)]?[Nn][Uu][Ll][Ll]?)|(?<inValues>\[[^\]]+\])|(?<str>'[^']+')|(?<reqStr>""[^""]+"")|(?<fal>\W?[Ff][Aa][Ll][Ss][Ee])|(?<tru>\W?[Tt][Rr][Uu][Ee])|(?<digit>\d+(\.\d+)?)))|((?<and>&{1,2}|[^\w\(\)]?[aA][nN][dD][^\w\(\)]?)|(?<or>\|{1,2}|[^\w\(\)]?[oO][rR][^\w\(\)]?))|(?<not>[^\w\(\)]?[nN][oO][tT][^\w\(\)]?)|(?<opening>\()|(?<closing>\))",
        RegexOptions.Compiled)]
    private static partial Regex MyFilterParserRegexV3();

    /// <summary>
    /// Same as V3, except the not-in operator is the word nin and a right-hand property path may
    /// carry one leading non-word character.
    /// </summary>
    public static readonly Regex FilterParserRegexV4 = MyFilterParserRegexV4();

    [GeneratedRegex(
        @"(?<fieldComparisons>(?<field>(?<field>x(\.\w+){1,})|(?<field>\w+[\.\w]+?))\s*(?<operation>(?<lt><|\s[lL][tT]\s)|(?<lte>=<|<=|\s[lL][tT][eE]\s)|(?<gt>>|\s[gG][tT]\s)|(?<gte>=>|>=|\s[gG][tT][eE]\s)|(?<eq>:|={1,2}|\s[eE][qQ]\s)|(?<ne>!=|\s[nN][eE]\s)|(?<nin>\s[nN][iI][nN]\s)|(?<in>\s[iI][nN]\s)|(?<contains>\s[cC]\s)|(?<startsWith>\s[sS][wW]?\s)|(?<endsWith>\s[eE][wW]?\s)|(?<notContains>\s![cC]\s)|(?<notStartsWith>\s![sS][wW]?\s)|(?<notEndsWith>\s![eE][wW]?\s))\s*(?<rightValue>(?<valueField>[^\w\(\)]?x(\.\w+){1,})|(?<nil>[^\w\(\)]?[Nn][Uu][Ll][Ll]?)|(?<inValues>\[[^\]]+\])|(?<str>'[^']+')|(?<reqStr>""[^""]+"")|(?<fal>\W?[Ff][Aa][Ll][Ss][Ee])|(?<tru>\W?[Tt][Rr][Uu][Ee])|(?<digit>\d+(\.\d+)?)))|((?<and>&{1,2}|[^\w\(\)]?[aA][nN][dD][^\w\(\)]?)|(?<or>\|{1,2}|[^\w\(\)]?[oO][rR][^\w\(\)]?))|(?<not>[^\w\(\)]?[nN][oO][tT][^\w\(\)]?)|(?<opening>\()|(?<closing>\))",
        RegexOptions.Compiled)]
    private static partial Regex MyFilterParserRegexV4();

    /// <summary>
    /// Tokenizer used by ParserFilterExpression: each match is one token (logic word, not, paren,
    /// operator, literal, field or arithmetic symbol), not a whole comparison. Alternatives are
    /// tried in order, so lte and gte come before lt and gt and "&lt;=" stays one token. Word
    /// operators are bounded by \b, so a path whose first segment is an operator word, such as
    /// s.Name or c.Id, reads as that operator; paths starting with x. do not.
    /// </summary>
    public static readonly Regex FilterParserRegexV5 = MyFilterParserRegexV5();

    [GeneratedRegex(
        @"(?<logic>(?<and>&{1,2}|\b[aA][nN][dD]\b)|(?<or>\|{1,2}|\b[oO][rR]\b))|(?<not>(\b)[nN][oO][tT]\b)|(?<opening>\()|(?<closing>\))|(?<operation>(?<lte>=<|<=|\b[lL][tT][eE]\b)|(?<lt><|\b[lL][tT]\b)|(?<gte>=>|>=|\b[gG][tT][eE]\b)|(?<gt>>|\b[gG][tT]\b)|(?<eq>:|={1,2}|\b[eE][qQ]\b)|(?<ne>!=|\b[nN][eE]\b)|(?<nin>\b[nN][iI][nN]\b)|(?<in>\b[iI][nN]\b)|(?<contains>\b[cC]\b)|(?<startsWith>\b[sS][wW]?\b)|(?<endsWith>\b[eE][wW]?\b)|(?<notContains>![cC]\b)|(?<notStartsWith>![sS][wW]?\b)|(?<notEndsWith>![eE][wW]?\b))|(?<rightValue>(?<nil>\b[Nn][Uu][Ll][Ll]?\b)|(?<inValues>\[[^\]]+\])|(?<str>'[^']+')|(?<reqStr>""[^""]+"")|(?<fal>\b[Ff][Aa][Ll][Ss][Ee]\b)|(?<tru>\b[Tt][Rr][Uu][Ee]\b)|(?<digit>\d+(\.\d+)?))|(?<field>(?<field>\bx(\.\w+){1,}\b)|(?<field>\b\w[\.\w]+\b))|(?<math>(?<add>\+)|(?<mal>\*)|(?<sub>-)|(?<divided>/)|(?<colCase>\?{2}))",
        RegexOptions.Compiled | RegexOptions.Multiline)]
    private static partial Regex MyFilterParserRegexV5();

    /// <summary>
    /// Same as V5, except ne is tried before eq. str and reqStr capture the text between the quotes
    /// without the quotes, ending at a quote not preceded by a backslash.
    /// </summary>
    public static readonly Regex FilterParserRegexV6 = MyFilterParserRegexV6();

    [GeneratedRegex(
        @"(?<logic>(?<and>&{1,2}|\b[aA][nN][dD]\b)|(?<or>\|{1,2}|\b[oO][rR]\b))|(?<not>(\b)[nN][oO][tT]\b)|(?<opening>\()|(?<closing>\))|(?<operation>(?<lte>=<|<=|\b[lL][tT][eE]\b)|(?<lt><|\b[lL][tT]\b)|(?<gte>=>|>=|\b[gG][tT][eE]\b)|(?<gt>>|\b[gG][tT]\b)|(?<ne>!=|\b[nN][eE]\b)|(?<eq>:|={1,2}|\b[eE][qQ]\b)|(?<nin>\b[nN][iI][nN]\b)|(?<in>\b[iI][nN]\b)|(?<contains>\b[cC]\b)|(?<startsWith>\b[sS][wW]?\b)|(?<endsWith>\b[eE][wW]?\b)|(?<notContains>\b![cC]\b)|(?<notStartsWith>\b![sS][wW]?\b)|(?<notEndsWith>\b![eE][wW]?\b))|(?<rightValue>(?<nil>\b[Nn][Uu][Ll][Ll]?\b)|(?<inValues>\[[^\]]+\])|(?<str>(?<=').*(?=((?<!\\)')))|(?<reqStr>(?<="").*(?=((?<!\\)"")))|(?<fal>\b[Ff][Aa][Ll][Ss][Ee]\b)|(?<tru>\b[Tt][Rr][Uu][Ee]\b)|(?<digit>\d+(\.\d+)?))|(?<field>(?<field>\bx(\.\w+){1,}\b)|(?<field>\b\w[\.\w]+\b))|(?<math>(?<add>\+)|(?<mal>\*)|(?<sub>-)|(?<divided>/)|(?<colCase>\?{2}))",
        RegexOptions.Compiled | RegexOptions.Multiline)]
    private static partial Regex MyFilterParserRegexV6();
    
    /// <summary>
    /// Same as V6, except the opening quote must also not be preceded by a backslash.
    /// </summary>
    public static readonly Regex FilterParserRegexV7 = MyFilterParserRegexV7();
    
    [GeneratedRegex(
        @"(?<logic>(?<and>&{1,2}|\b[aA][nN][dD]\b)|(?<or>\|{1,2}|\b[oO][rR]\b))|(?<not>(\b)[nN][oO][tT]\b)|(?<opening>\()|(?<closing>\))|(?<operation>(?<lt><|\b[lL][tT]\b)|(?<lte>=<|<=|\b[lL][tT][eE]\b)|(?<gt>>|\b[gG][tT]\b)|(?<gte>=>|>=|\b[gG][tT][eE]\b)|(?<eq>:|={1,2}|\b[eE][qQ]\b)|(?<ne>!=|\b[nN][eE]\b)|(?<nin>\b[nN][iI][nN]\b)|(?<in>\b[iI][nN]\b)|(?<contains>\b[cC]\b)|(?<startsWith>\b[sS][wW]?\b)|(?<endsWith>\b[eE][wW]?\b)|(?<notContains>\b![cC]\b)|(?<notStartsWith>\b![sS][wW]?\b)|(?<notEndsWith>\b![eE][wW]?\b))|(?<rightValue>(?<nil>\b[Nn][Uu][Ll][Ll]?\b)|(?<inValues>\[[^\]]+\])|(?<str>(?<=((?<!\\)')).*(?=((?<!\\)')))|(?<reqStr>(?<=((?<!\\)"")).*(?=((?<!\\)"")))|(?<fal>\b[Ff][Aa][Ll][Ss][Ee]\b)|(?<tru>\b[Tt][Rr][Uu][Ee]\b)|(?<digit>\d+(\.\d+)?))|(?<field>(?<field>\bx(\.\w+){1,}\b)|(?<field>\b\w[\.\w]+\b))|(?<math>(?<add>\+)|(?<mal>\*)|(?<sub>-)|(?<divided>/)|(?<colCase>\?{2}))",
        RegexOptions.Compiled | RegexOptions.Multiline)]
    private static partial Regex MyFilterParserRegexV7();

    /// <summary>
    /// Matches any name containing a digit. The token queries use it to drop numbered groups such
    /// as 0, the whole match. Any named group whose name contains a digit is dropped as well, so a
    /// let variable named y2 (group y2Var) yields no tokens.
    /// </summary>
    public static readonly Regex IsDigital = new(@"\d{1,}", RegexOptions.Compiled);

    /// <summary>
    /// Splits on single spaces only and drops empty entries: "a  b" gives ["a","b"], while a tab
    /// stays inside an argument.
    /// </summary>
    public static string[] GetExpressionArguments(this string expression)
    {
        return expression.Split(" ", StringSplitOptions.RemoveEmptyEntries);
    }

    #region AnyFilterPattern

    /// <summary>
    /// Builds a new Regex with RegexOptions.Compiled on every call, so a caller that reuses it
    /// should keep the instance. The pattern is the V4 comparison form, with a field that may carry
    /// one leading non-word character.
    /// </summary>
    public static Regex AnyFilterPattern()
    {
        var regex = new Regex(
            "(?<fieldComparisons>(?<field>(?<field>[^\\w\\(\\)]?x(\\.\\w+){1,})|(?<field>\\w+[\\.\\w]+?))\\s*((?<lt><|\\s[lL][tT]\\s)|(?<lte>=<|<=|\\s[lL][tT][eE]\\s)|(?<gt>>|\\s[gG][tT]\\s)|(?<gte>=>|>=|\\s[gG][tT][eE]\\s)|(?<eq>:|={1,2}|\\s[eE][qQ]\\s)|(?<ne>!=|\\s[nN][eE]\\s)|(?<nin>\\s[nN][iI][nN]\\s)|(?<in>\\s[iI][nN]\\s)|(?<contains>\\s[cC]\\s)|(?<startsWith>\\s[sS][wW]?\\s)|(?<endsWith>\\s[eE][wW]?\\s)|(?<notContains>\\s![cC]\\s)|(?<notStartsWith>\\s![sS][wW]?\\s)|(?<notEndsWith>\\s![eE][wW]?\\s))\\s*((?<valueField>[^\\w\\(\\)]?x(\\.\\w+){1,})|(?<nil>[^\\w\\(\\)]?[Nn][Uu][Ll][Ll]?)|(?<inValues>\\[[^\\]]+\\])|(?<str>'[^']+')|(?<reqStr>\"[^\"]+\")|(?<fal>\\W?[Ff][Aa][Ll][Ss][Ee])|(?<tru>\\W?[Tt][Rr][Uu][Ee])|(?<digit>\\d+(\\.\\d+)?)))|((?<and>&{1,2}|[^\\w\\(\\)]?[aA][nN][dD][^\\w\\(\\)]?)|(?<or>\\|{1,2}|[^\\w\\(\\)]?[oO][rR][^\\w\\(\\)]?))|(?<not>[^\\w\\(\\)]?[nN][oO][tT][^\\w\\(\\)]?)|(?<opening>\\()|(?<closing>\\))",
            RegexOptions.Compiled);
        return regex;
    }
    
    // ReSharper disable once StringLiteralTypo
    public static Regex AnyFilterPatternV2()
    {
        // Same pattern text as AnyFilterPattern; each call again builds a new compiled instance.
        var regex = new Regex(
            "(?<fieldComparisons>(?<field>(?<field>[^\\w\\(\\)]?x(\\.\\w+){1,})|(?<field>\\w+[\\.\\w]+?))\\s*((?<lt><|\\s[lL][tT]\\s)|(?<lte>=<|<=|\\s[lL][tT][eE]\\s)|(?<gt>>|\\s[gG][tT]\\s)|(?<gte>=>|>=|\\s[gG][tT][eE]\\s)|(?<eq>:|={1,2}|\\s[eE][qQ]\\s)|(?<ne>!=|\\s[nN][eE]\\s)|(?<nin>\\s[nN][iI][nN]\\s)|(?<in>\\s[iI][nN]\\s)|(?<contains>\\s[cC]\\s)|(?<startsWith>\\s[sS][wW]?\\s)|(?<endsWith>\\s[eE][wW]?\\s)|(?<notContains>\\s![cC]\\s)|(?<notStartsWith>\\s![sS][wW]?\\s)|(?<notEndsWith>\\s![eE][wW]?\\s))\\s*((?<valueField>[^\\w\\(\\)]?x(\\.\\w+){1,})|(?<nil>[^\\w\\(\\)]?[Nn][Uu][Ll][Ll]?)|(?<inValues>\\[[^\\]]+\\])|(?<str>'[^']+')|(?<reqStr>\"[^\"]+\")|(?<fal>\\W?[Ff][Aa][Ll][Ss][Ee])|(?<tru>\\W?[Tt][Rr][Uu][Ee])|(?<digit>\\d+(\\.\\d+)?)))|((?<and>&{1,2}|[^\\w\\(\\)]?[aA][nN][dD][^\\w\\(\\)]?)|(?<or>\\|{1,2}|[^\\w\\(\\)]?[oO][rR][^\\w\\(\\)]?))|(?<not>[^\\w\\(\\)]?[nN][oO][tT][^\\w\\(\\)]?)|(?<opening>\\()|(?<closing>\\))",
            RegexOptions.Compiled);
        return regex;
    }

    #endregion

    #region ParserFilterExpression

    /// <summary>
    /// Folds the postfix list from ParserFilterExpression into one expression using a single
    /// operand stack. Expressions are pushed; string tokens pop their operands, one for not and two
    /// for everything else. Arithmetic goes to EvaluateMathematicalOperationsExpression,
    /// comparisons to PredicateBuilder.MakeComparisonV2, and and/or to Expression.And/Or, which
    /// evaluate both sides. Example: [x.Age, 18.0, gt, x.Name, "bo", contains, and] becomes
    /// And(gt(x.Age, 18.0), contains(x.Name, "bo")).
    /// </summary>
    private static Expression EvaluateFilterPostfix(List<object> postfix)
    {
        var operands = new Stack<Expression>();

        foreach (var item in postfix)
        {
            if (item is Expression expression)
            {
                operands.Push(expression);
            }
            else if (item is string op)
            {
                // not pops one operand. A double negation !(!p) collapses back to p instead of
                // nesting another Not node.
                if (op == notOp)
                {
                    var operand = operands.Pop();
                    if (operand.Type != typeof(bool)) continue;

                    operands.Push(operand is UnaryExpression { NodeType: ExpressionType.Not } negation &&
                                  negation.Operand.Type == typeof(bool)
                        ? negation.Operand
                        : Expression.Not(operand));
                }
                else if (operands.Count > 1)
                {
                    // Right is popped first because postfix puts the left operand deeper: 10 - 3
                    // arrives as [10, 3, -]. With fewer than two operands on the stack, the token
                    // is passed over.
                    var right = operands.Pop();
                    var left = operands.Pop();

                    // Ranks below 10 mark the arithmetic symbols (+, -, *, /, ??). and, or and not
                    // rank 10 and 11, so they fall through to the switch.
                    if (Precedence.ContainsKey(op) && Precedence[op] < 10)
                    {
                        operands.Push(EvaluateMathematicalOperationsExpression(left, right, op));
                        continue;
                    }

                    switch (op)
                    {
                        case lt:
                        case gt:
                        case eq:
                        case ne:
                        case isIn:
                        case lte:
                        case gte:
                        case notIn:
                        case contains:
                        case endsWith:
                        case startsWith:
                        case notContains:
                        case notEndsWith:
                        case notStartsWith:
                            // A comparison token carries the operator group name, such as lte or
                            // nin, and MakeComparisonV2 receives that name as its op argument.
                            operands.Push(PredicateBuilder.MakeComparisonV2(left, right, op));
                            continue;
                        case and:
                            // Both sides must already be bool, for example two comparisons.
                            // Expression.And on bool operands is a logical and that evaluates both
                            // sides.
                            if (left.Type == right.Type && left.Type == typeof(bool))
                                operands.Push(Expression.And(left, right));
                            continue;
                        case or:
                            if (left.Type == right.Type && left.Type == typeof(bool))
                                operands.Push(Expression.Or(left, right));
                            continue;
                    }
                }
            }
        }

        // An empty postfix, as from text with no recognised tokens, yields the constant true, so
        // the filter keeps every row.
        return operands.Count > 0 ? operands.Pop() : Expression.Constant(true);
    }

    /// <summary>
    /// Combines two operands for one arithmetic symbol and picks a branch by type: string if either
    /// side is a string, else decimal if either side is decimal, else general numeric. Division is
    /// guarded in every branch, so a zero divisor yields zero. Any unknown symbol falls back to
    /// addition.
    /// </summary>
    public static Expression EvaluateMathematicalOperationsExpression(Expression left, Expression right, string i)
    {
        if (right.Type == typeof(string) || right.Type.Name == "String" || left.Type == typeof(string) ||
            left.Type.Name == "String")
        {
            // In the string branch, + becomes string.Concat of both operands' parameterless
            // ToString calls, so x.Name + 5 gives Concat(x.Name.ToString(), 5.0.ToString()). The
            // other symbols build the plain operator node on the original operands.
            var t22 = Expression.Call(right, right.Type.GetMethod("ToString", Type.EmptyTypes)!);
            var t21 = Expression.Call(left, left.Type.GetMethod("ToString", Type.EmptyTypes)!);
            return i switch
            {
                "/" => Expression.Condition(Expression.Equal(right, Expression.Constant(0)), Expression.Constant(0),
                    Expression.Divide(Expression.Convert(left, right.Type), right)),
                "*" => Expression.Multiply(left, right),
                "-" => Expression.Subtract(left, right),
                "+" => Expression.Call(typeof(string).GetMethod("Concat", new[] { typeof(string), typeof(string) })!,
                    t21, t22),
                "??" => Expression.Coalesce(left, right),
                _ => Expression.Add(left, right),
            };
        }

        if (right.Type == typeof(decimal) || left.Type == typeof(decimal))
        {
            // The non-decimal side is converted so both operands share the decimal type: y.Cost *
            // 20.25 with a decimal Cost becomes y.Cost * (decimal)20.25.
            if (right.Type != typeof(decimal))
                right = Expression.Convert(right, left.Type);
            else if (left.Type != typeof(decimal))
                left = Expression.Convert(left, right.Type);

            // One decimal zero serves as both the divisor test and the result: a / b becomes b ==
            // 0M ? 0M : a / b.
            var decimalDefault = Expression.Constant(0.0M, typeof(decimal));
            return i switch
            {
                "/" => Expression.Condition(Expression.Equal(right, decimalDefault), decimalDefault,
                    Expression.Divide(left, right)),
                "*" => Expression.Multiply(left, right),
                "-" => Expression.Subtract(left, right),
                "+" => Expression.Add(left, right),
                "??" => Expression.Coalesce(left, right),
                _ => Expression.Add(left, right),
            };
        }

        // Mixed numbers (an int member and a double literal) are first widened to one type; the
        // zero then takes the right operand's type, and the left side is converted to it before
        // dividing.
        if (i != "??")
        {
            BuildingBlocks.Core.Linq.ExpressionParserExtension.WidenNumericOperands(ref left, ref right);
        }

        // Worked case: if widening leaves both sides double, x.Count / 2.0 becomes 2.0 == 0.0 ?
        // 0.0 : x.Count / 2.0.
        var defaultVal = Expression.Convert(Expression.Constant(0), right.Type);
        return i switch
        {
            "/" => Expression.Condition(Expression.Equal(right, defaultVal), defaultVal,
                Expression.Divide(Expression.Convert(left, right.Type), right)),
            "*" => Expression.Multiply(left, right),
            "-" => Expression.Subtract(left, right),
            "+" => Expression.Add(left, right),
            "??" => Expression.Coalesce(left, right),
            _ => Expression.Add(left, right),
        };
    }

    /// <summary>
    /// Builds the first-generation comparison pattern as a new compiled Regex per call. Its and/or
    /// words need a non-word character on each side, such as " and ".
    /// </summary>
    public static Regex AnyFilterPatternOld()
    {
        var regex = new Regex(
            "((?<field>(?<field>x\\.\\w+(\\.\\w+)?)|(?<field>\\w+(\\.\\w+)?))\\s*((?<lt><|\\s[lL][tT]\\s)|(?<lte>=<|<=|\\s[lL][tT][eE]\\s)|(?<gt>>|\\s[gG][tT]\\s)|(?<gte>=>|>=|\\s[gG][tT][eE]\\s)|(?<eq>:|={1,2}|\\s[eE][qQ]\\s)|(?<ne>!=|\\s[nN][eE]\\s)|(?<contains>\\s[cC]\\s)|(?<startsWith>\\s[sS][wW]?\\s)|(?<endsWith>\\s[eE][wW]?\\s)|(?<notContains>\\s![cC]\\s)|(?<notStartsWith>\\s![sS][wW]?\\s)|(?<notEndsWith>\\s![eE][wW]?\\s))\\s*((?<valueField>x\\.\\w+(\\.\\w+)?)|(?<nil>\\b[Nn][Uu][Ll][Ll]?)|(?<str>'[^']+')|(?<reqStr>\"[^\"]+\")|(?<fal>\\b[Ff][Aa][Ll][Ss][Ee])|(?<tru>\\b[Tt][Rr][Uu][Ee])|(?<digit>\\d+(\\.\\d+)?)))|((?<and>&{1,2}|\\W[aA][nN][dD]\\W)|(?<or>\\|{1,2}|\\W[oO][rR]\\W))|(?<opening>\\()|(?<closing>\\))",
            RegexOptions.Compiled);
        return regex;
    }

    /// <summary>
    /// Earlier fold of a postfix list. Only ConstantExpression items count as operands, so other
    /// expression nodes in the list are not pushed. There is no not, in, nin or arithmetic
    /// handling, and and/or combine without a type check.
    /// </summary>
    private static Expression EvaluateFilterPostfixOld(List<object> postfix)
    {
        var operands = new Stack<Expression>();

        foreach (var item in postfix)
        {
            if (item is ConstantExpression constant)
            {
                operands.Push(constant);
            }
            else if (item is string op)
            {
                if (operands.Count > 1)
                {
                    var right = operands.Pop();
                    var left = operands.Pop();
                    switch (op)
                    {
                        case lt:
                        case gt:
                        case eq:
                        case ne:
                        case lte:
                        case gte:
                        case contains:
                        case endsWith:
                        case startsWith:
                        case notContains:
                        case notEndsWith:
                        case notStartsWith:
                            operands.Push(PredicateBuilder.MakeComparisonV2(left, right, op));
                            continue;
                        case and:
                            operands.Push(Expression.And(left, right));
                            continue;
                        case or:
                            operands.Push(Expression.Or(left, right));
                            continue;
                    }
                }
            }
        }

        return operands.Count > 0 ? operands.Pop() : Expression.Constant(true);
    }

    #endregion

    #region ParserFilterExpression

    /// <summary>
    /// Parse filter string to Expression
    /// </summary>
    public static Expression<Func<T, bool>> ParserFilterExpression<T>(string filter)
    {
        // A blank or whitespace filter short-circuits to x => true without running the regex.
        // Otherwise the untyped overload's lambda is cast, which holds because that lambda is
        // built as Func<T, bool> over T.
        if (string.IsNullOrWhiteSpace(filter)) return x => true;

        var i2 = ParserFilterExpression(typeof(T), filter);

        return (Expression<Func<T, bool>>)i2;
    }

    /// <summary>
    /// Parse filter string to Expression
    /// </summary>
    public static Expression ParserFilterExpression(Type t, string filter)
    {
        // Same empty-filter rule as the generic overload, built by hand because the element type
        // is known only at run time.
        if (string.IsNullOrWhiteSpace(filter))
            return Expression.Lambda(typeof(Func<,>).MakeGenericType(t, typeof(bool)),
                Expression.Constant(true),
                Expression.Parameter(t, "x"));

        // Each regex match is one token, and only its named successful groups pass the IsDigital
        // filter. Wrapper groups such as operation, logic, rightValue and math also succeed but
        // match no case below, so each token is handled once, by its specific name: "<=" arrives
        // as lte.
        var expItems = FilterParserRegexV5.Matches(filter)
            .Where(e => e.Success)
            .SelectMany(e => e.Groups.Values.Where(x => x.Success && !IsDigital.IsMatch(x.Name)))
            .Select(e => new
            {
                e.Index,
                e.Length,
                Name = e.Name.Replace("Var", ""),
                e.Value
            }).ToArray();

        // Arithmetic ranks for the shunting-yard pass. and, or, not and "(" are absent, so the
        // precedence loops stop at them.
        var precedence = new Dictionary<string, int>
        {
            { "+", 1 },
            { "-", 1 },
            { "*", 2 },
            { "/", 2 },
            { "??", 3 },
        };

        // Only x is bound. Every field path resolves against this one parameter of type t, which
        // also becomes the lambda's parameter.
        var letVariables = new Dictionary<string, ParameterExpression>
        {
            { "x", Expression.Parameter(t, "x") }
        };

        // Postfix output plus two operator stacks. callOperation holds arithmetic, and/or/not and
        // "(", while operationStack holds comparison operators. A comparison waits on its own
        // stack until its right-hand value has been emitted. It is flushed by and, or, not, a
        // closing paren or the end of input.
        var postfix = new List<object>();
        var callOperation = new Stack<string>();
        var operationStack = new Stack<string>();
        // Remembers the most recent field access, so a later null literal can be typed to match
        // it.
        Expression ex = null;

        for (var i = 0; i < expItems.Length; i++)
        {
            var item = expItems[i];
            switch (item.Name)
            {
                case digit:
                    // Numbers always become double constants, so 18 becomes 18.0 whatever the
                    // field's type.
                    postfix.Add(Expression.Constant(double.Parse(item.Value)));
                    break;
                case str:
                    // Quotes are trimmed from both ends, so 'bob' becomes bob.
                    postfix.Add(Expression.Constant(item.Value.Trim('\'')));
                    break;
                case reqStr:
                    postfix.Add(Expression.Constant(item.Value.Trim('"')));
                    break;
                case inValues:
                    // A bracket list is kept only when in or nin is pending, and with no pending
                    // comparison, Peek throws InvalidOperationException. The brackets are stripped
                    // and the rest stays one string constant: [1,2,3] becomes "1,2,3".
                    if (operationStack.Peek() != isIn && operationStack.Peek() != notIn) break;

                    var inValue = item.Value.Trim().TrimStart('[').TrimEnd(']');
                    postfix.Add(Expression.Constant(inValue));
                    break;

                case nil:
                    // null takes the type of the last field seen, so x.ManagerId == null compares
                    // against a constant of ManagerId's type. With no field seen yet, the pending
                    // comparison operator is discarded instead.
                    if (ex is not null)
                    {
                        postfix.Add(Expression.Constant(null, ex.Type));
                        break;
                    }
                    else if (operationStack.Count > 0)
                    {
                        operationStack.Pop();
                    }

                    break;

                case tru:
                    postfix.Add(Expression.Constant(true));
                    break;
                case fal:
                    postfix.Add(Expression.Constant(false));
                    break;

                case sub:
                case add:
                case mal:
                case divided:
                case colCase:
                    // Standard shunting-yard step: stacked arithmetic operators of equal or higher
                    // rank are emitted first. So a - b + c gives [a, b, -, c, +] and a + b * c
                    // gives [a, b, c, *, +].
                    while (callOperation.Count > 0 && precedence.ContainsKey(callOperation.Peek()) &&
                           precedence[callOperation.Peek()] >= precedence[item.Value])
                        postfix.Add(callOperation.Pop());

                    callOperation.Push(item.Value);
                    break;
                case notIn:
                case lt:
                case gt:
                case eq:
                case ne:
                case lte:
                case gte:
                case contains:
                case endsWith:
                case startsWith:
                case notContains:
                case notEndsWith:
                case notStartsWith:
                case isIn:
                    // A comparison ends any arithmetic on its left: x.A + x.B > 10 emits x.A, x.B,
                    // + before gt is stacked, so the sum becomes gt's left operand.
                    while (callOperation.Count > 0 && precedence.ContainsKey(callOperation.Peek()))
                        postfix.Add(callOperation.Pop());

                    operationStack.Push(item.Name);
                    break;
                case and:
                case or:
                    // and/or first flush every pending comparison, then move at most one stacked
                    // non-"(" operator. A chain p and q or r therefore folds left to right: [p, q,
                    // and, r, or].
                    while (operationStack.Count > 0)
                        postfix.Add(operationStack.Pop());

                    if (callOperation.Count > 0 && callOperation.Peek() != "(")
                        postfix.Add(callOperation.Pop());

                    callOperation.Push(item.Name);
                    break;
                case notOp:
                    // not flushes pending comparisons and waits on callOperation. A later and, or,
                    // closing paren or the end of input moves it to postfix, after its operand.
                    while (operationStack.Count > 0)
                        postfix.Add(operationStack.Pop());

                    callOperation.Push(item.Name);

                    break;

                case opening:
                    // Pending arithmetic is flushed before a group opens. "(" then marks the floor
                    // that the closing-paren and and/or steps stop at.
                    while (callOperation.Count > 0 && precedence.ContainsKey(callOperation.Peek()))
                        postfix.Add(callOperation.Pop());

                    callOperation.Push("(");
                    break;
                case closing:
                    // A closing paren flushes comparisons, then everything down to the matching
                    // "(", which is discarded. A ")" with nothing stacked makes Pop throw
                    // InvalidOperationException.
                    while (operationStack.Count > 0)
                        postfix.Add(operationStack.Pop());

                    while (callOperation.Count > 0 && callOperation.Peek() != "(")
                        postfix.Add(callOperation.Pop());

                    callOperation.Pop();
                    break;
                case valueField:
                {
                    // A valueField path drops its x. prefix and each segment is Pascalized, so
                    // x.current_value.amount reads CurrentValue.Amount on the parameter.
                    var pr = Regex.Replace(item.Value, @"\bx\.", "");
                    if (pr.Contains("."))
                    {
                        var properties = pr.Split('.');

                        Expression member = Expression.Property(letVariables["x"], properties[0].Pascalize());
                        for (var j = 1; j < properties.Length; j++)
                            member = Expression.MakeMemberAccess(member,
                                Expression.Property(member, properties[j].Pascalize()).Member);
                        postfix.Add(member);
                    }
                    else
                    {
                        postfix.Add(Expression.Property(letVariables["x"], pr.Pascalize()));
                    }

                    break;
                }

                case field:
                    // A field path drops its x. prefix and folds each segment into
                    // Expression.Property without Pascalizing. A path without the prefix, such as
                    // Owner.Name, resolves the same way as x.Owner.Name.
                    ex = Regex.Replace(item.Value, @"\bx\.", "").Split('.').Aggregate((Expression)letVariables["x"],
                        Expression.Property);
                    postfix.Add(ex);
                    break;
            }
        }

        // Leftover comparisons go out before leftover callOperation items, so a trailing
        // comparison is applied before the and/or that was waiting for it.
        while (operationStack.Count > 0)
            postfix.Add(operationStack.Pop());

        while (callOperation.Count > 0)
            postfix.Add(callOperation.Pop());

        var body = EvaluateFilterPostfix(postfix);
        var lambda = Expression.Lambda(typeof(Func<,>).MakeGenericType(t, typeof(bool)), body, letVariables["x"]);

        // The body and the finished lambda are both logged at Information level on every call.
        Log.Information("conditions{Lab}", body);
        Log.Information("P{Lab}", lambda);

        return lambda;
    }

    #endregion

    #region ParserFilterList

    /// <summary>
    /// Builds a new aggregator regex on each call, with the same pattern as the AggregatorPattern
    /// field. Where(...) and Select(...) bodies may contain neither ')' nor ',', so a nested call
    /// or parenthesised formula inside them does not match as one token.
    /// </summary>
    public static Regex GetAggregatorPattern()
    {
        var regex = new Regex(
            @"(?<Where>[Ww]here\([^\),]+\))|(?<Select>[Ss]elect\([^\,)]+\))|((?<Sum>[Ss]um)|(?<Max>[Mm]ax)|(?<Min>[Mm]in)|(?<Average>[Aa]verage)|(?<Count>[Cc]ount))");
        return regex;
    }

    /// <summary>
    /// Builds the formula tokenizer: literals, ??, the four arithmetic symbols and parens, plus one
    /// group per let variable named &lt;name&gt;Var matching a path of one or two segments. For
    /// ["y"] the tail is (?&lt;yVar&gt;y\.\w+(\.\w+)?), and callers strip Var so the token's name
    /// is the variable itself. Literals are case-sensitive here (only FALSE and TRUE), and a
    /// single-quoted string runs greedily to the last quote.
    /// </summary>
    public static Regex AnyAggregate(params string[] variables)
    {
        try
        {
            if (variables.Length > 0)
            {
                // Joining with ")|" and letting the pattern's own ")" close the last group keeps
                // every variable group balanced: ["y","z"] gives (?<yVar>...)|(?<zVar>...).
                var variableText = string.Join(")|", variables.Select(e => '(' + "?<" + e + "Var" + ">" + e + @"\.\w+(\.\w+)?"));

                var regexPatternValue =
                    $@"((?<str>'.*')|(?<fal>FALSE)|(?<tru>TRUE)|(?<colCase>\?{{2}})|(?<digit>\d+(\.\d+)?)|(?<add>\+)|(?<mal>\*)|(?<opening>\()|(?<sub>-)|(?<closing>\))|(?<divided>/)|{variableText}))";
                return new Regex(regexPatternValue);
            }

            // With no variables, only literals, arithmetic symbols and parens are recognised.
            const string regexPatternValueZero =
                @"((?<str>'.*')|(?<fal>FALSE)|(?<tru>TRUE)|(?<colCase>\?{2})|(?<digit>\d+(\.\d+)?)|(?<add>\+)|(?<mal>\*)|(?<opening>\()|(?<sub>-)|(?<closing>\))|(?<divided>/))";
            return new Regex(regexPatternValueZero);
        }
        catch
        {
            // If constructing the pattern throws, a variant that allows up to three path segments
            // after each variable is built instead.
            var variableText = string.Join(")|",
                variables.Select(e => '(' + @"?<" + e + @"Var>" + e + @"\.\w+(\.\w+)?(\.\w+)?"));

            var regexPatternValue =
                $@"((?<str>'.*')|(?<fal>FALSE)|(?<tru>TRUE)|(?<colCase>\?{{2}})|(?<digit>\d+(\.\d+)?)|(?<add>\+)|(?<mal>\*)|(?<opening>\()|(?<sub>-)|(?<closing>\))|(?<divided>/)|{variableText})";
            return new Regex(regexPatternValue);
        }
    }

    /// <summary>
    /// These aggregate names equal both the Enumerable method names and the capitalised group names
    /// of AggregatorPattern. A token's Name can therefore be switched on and passed to method
    /// lookups directly.
    /// </summary>
    public const string sum = nameof(Enumerable.Sum);
    public const string max = nameof(Enumerable.Max);
    public const string min = nameof(Enumerable.Min);
    public const string average = nameof(Enumerable.Average);
    public const string count = nameof(Enumerable.Count);
    public const string select = nameof(Enumerable.Select);
    public const string where = "Where";

    /// <summary>
    /// Shared compiled form of GetAggregatorPattern. CreateGroupByExpression uses it to split a
    /// chain such as Where(y.Cost &gt; 0).Select(y.Cost).Sum into Where, Select and Sum tokens, in
    /// order.
    /// </summary>
    public static readonly Regex AggregatorPattern =
        new(
            @"(?<Where>[Ww]here\([^\),]+\))|(?<Select>[Ss]elect\([^\,)]+\))|((?<Sum>[Ss]um)|(?<Max>[Mm]ax)|(?<Min>[Mm]in)|(?<Average>[Aa]verage)|(?<Count>[Cc]ount))",
            RegexOptions.Compiled);

    /// <summary>
    /// Registries of aggregate types by short name and by full name, both case-insensitive.
    /// InitExpressionParserExtension fills them and GetLetVariable reads them.
    /// </summary>
    public static readonly ConcurrentDictionary<string, Type> NameTypes =
        new(StringComparer.OrdinalIgnoreCase);

    public static readonly ConcurrentDictionary<string, Type> FullNameTypes =
        new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// The Sum tables need field initializers because InitExpressionParserExtension fills them from
    /// inside the static constructor, which runs after the initializers. Keys are both the element
    /// type and the sequence type, so int? and IEnumerable&lt;int?&gt; both map to
    /// Sum(IEnumerable&lt;int?&gt;). The V2 tables map a selector's result type to the generic
    /// selector overload.
    /// </summary>
    public static readonly Dictionary<Type, MethodInfo> SumFunctionAggregatorTypes = new();
    public static readonly Dictionary<Type, MethodInfo> SumV2FunctionAggregatorTypes = new();
    /// <summary>
    /// The Max, Min and Average tables are assigned in the static constructor and keyed the same
    /// way as Sum.
    /// </summary>
    public static readonly Dictionary<Type, MethodInfo> MaxFunctionAggregatorTypes;
    public static readonly Dictionary<Type, MethodInfo> MaxV2FunctionAggregatorTypes;
    public static readonly Dictionary<Type, MethodInfo> MinFunctionAggregatorTypes;
    public static readonly Dictionary<Type, MethodInfo> MinV2FunctionAggregatorTypes;
    public static readonly Dictionary<Type, MethodInfo> AvgFunctionAggregatorTypes;
    public static readonly Dictionary<Type, MethodInfo> AvgV2FunctionAggregatorTypes;

    /// <summary>
    /// Generic Enumerable method definitions, resolved once by reflection and closed with
    /// MakeGenericMethod at each use.
    /// </summary>
    public static readonly MethodInfo SelectFunction;
    public static readonly MethodInfo MaxFunction;
    public static readonly MethodInfo SumFunction;
    public static readonly MethodInfo CountFunction;
    public static readonly MethodInfo MaxResultFunction;
    public static readonly MethodInfo MinFunction;
    public static readonly MethodInfo MinResultFunction;
    public static readonly MethodInfo WhereFunction;

    /// <summary>
    /// Registers this assembly's aggregate types first, so let types defined here resolve without a
    /// separate call. Types in other assemblies need another InitExpressionParserExtension call.
    /// </summary>
    static ExpressionParserExtension()
    {
        InitExpressionParserExtension(Assembly.GetExecutingAssembly());

        var maxMethods = typeof(Enumerable).GetMethods().Where(m => m.Name == max);

        // MaxFunction is Max<TSource>(IEnumerable<TSource>); MaxResultFunction below is
        // Max<TSource, TResult> with a selector.
        MaxFunction = maxMethods.Where(m => m.GetParameters().Length == 1 && m.IsGenericMethod &&
                                          m.GetGenericArguments().Length == 1).First();

        SumFunction = typeof(Enumerable).GetMethods().Where(m => m.Name == sum).Where(m =>
                m.GetParameters().Length == 1 && m.IsGenericMethod &&
                m.GetGenericArguments().Length == 1)
            .FirstOrDefault();

        MaxResultFunction = maxMethods.Where(m => m.GetParameters().Length == 2 && m.IsGenericMethod &&
                                                  m.GetGenericArguments().Length == 2).First();

        // Non-generic one-argument overloads such as Max(IEnumerable<decimal>) are indexed twice,
        // by decimal and by IEnumerable<decimal>, then merged with ToDictionary. A duplicate key
        // there throws during type initialization.
        var aggregateNames = maxMethods.Where(m => m.GetParameters().Length == 1 && !m.IsGenericMethod);

        MaxFunctionAggregatorTypes = aggregateNames
            .ToDictionary(e => e.GetParameters()[0].ParameterType.GetGenericArguments()[0],
                v => v).Concat(
                aggregateNames
                    .ToDictionary(e => e.GetParameters()[0].ParameterType,
                        v => v)).ToDictionary();

        // Requiring two type arguments on the second parameter keeps only Func<TSource, TResult>
        // selector overloads, such as Max<TSource>(IEnumerable<TSource>, Func<TSource, int>) keyed
        // by int. Overloads whose second parameter has one type argument, like an
        // IComparer<TSource>, are left out.
        MaxV2FunctionAggregatorTypes = maxMethods.Where(m => m.GetParameters().Length == 2 && m.IsGenericMethod &&
                                                             m.GetGenericArguments().Length == 1 && m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2)
            .ToDictionary(e => e.GetParameters()[1].ParameterType.GetGenericArguments()[1],
                v => v);

        // The Min tables follow the same scheme as Max.
        var minMethods = typeof(Enumerable).GetMethods().Where(m => m.Name == min);

        MinFunction = minMethods.Where(m => m.GetParameters().Length == 1 && m.IsGenericMethod &&
                                            m.GetGenericArguments().Length == 1).First();

        MinResultFunction = minMethods.Where(m => m.GetParameters().Length == 2 && m.IsGenericMethod &&
                                                  m.GetGenericArguments().Length == 2).First();

        aggregateNames = minMethods.Where(m => m.GetParameters().Length == 1 && !m.IsGenericMethod);

        MinFunctionAggregatorTypes = aggregateNames
            .ToDictionary(e => e.GetParameters()[0].ParameterType.GetGenericArguments()[0],
                v => v).Concat(
                aggregateNames
                    .ToDictionary(e => e.GetParameters()[0].ParameterType,
                        v => v)).ToDictionary();

        MinV2FunctionAggregatorTypes = minMethods.Where(m => m.GetParameters().Length == 2 && m.IsGenericMethod &&
                                                  m.GetGenericArguments().Length == 1 && m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2)
            .ToDictionary(e => e.GetParameters()[1].ParameterType.GetGenericArguments()[1],
                v => v);

        // The Average tables follow the same two-table scheme; no single-method field is taken for
        // Average.
        var averageMethods = typeof(Enumerable).GetMethods().Where(m => m.Name == average);
        aggregateNames = averageMethods.Where(m => m.GetParameters().Length == 1 && !m.IsGenericMethod);

        AvgFunctionAggregatorTypes = aggregateNames
            .ToDictionary(e => e.GetParameters()[0].ParameterType.GetGenericArguments()[0],
                v => v).Concat(
                aggregateNames
                    .ToDictionary(e => e.GetParameters()[0].ParameterType,
                        v => v)).ToDictionary();
        AvgV2FunctionAggregatorTypes = averageMethods.Where(m => m.GetParameters().Length == 2 && m.IsGenericMethod &&
                                                  m.GetGenericArguments().Length == 1 && m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2)
            .ToDictionary(e => e.GetParameters()[1].ParameterType.GetGenericArguments()[1],
                v => v);

        // Count<TSource>(IEnumerable<TSource>), the overload without a predicate.
        CountFunction = typeof(Enumerable).GetMethods().Where(m => m.Name == count && m.GetParameters().Length == 1 &&
                                                                   m.IsGenericMethod &&
                                                                   m.GetGenericArguments().Length == 1).First();

        // SelectFunction is whichever two-parameter Select overload reflection lists first. Both
        // Func<T, TResult> and Func<T, int, TResult> forms take two parameters.
        SelectFunction = typeof(Enumerable).GetMethods().Where(m => m.Name == select && m.GetParameters().Length == 2)
            .First();
        // The two-type-argument test picks Where(source, Func<T, bool>) over the indexed Func<T,
        // int, bool> form, which has three.
        WhereFunction = typeof(Enumerable).GetMethods().Where(m => m.Name == where && m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2)
            .First();
    }

    /// <summary>
    /// Ranks shared by EvaluateFilterPostfix and ParseSelectAggregator: below 10 is arithmetic,
    /// and/or are 10, and not is 11. A higher rank binds tighter, so in a + b * c the * applies
    /// first.
    /// </summary>
    public static readonly Dictionary<string, int> Precedence = new()
    {
        { "+", 1 },
        { "-", 1 },
        { "*", 2 },
        { "/", 2 },
        { "??", 3 },
        { and, 10 },
        { or, 10 },
        { notOp, 11 }
    };

    /// <summary>
    /// Registers every concrete, non-generic class implementing IAggregate in the given assemblies
    /// under its short and full name; the first type registered for a name wins. It then fills the
    /// Sum tables. GetOrAdd and TryAdd keep repeated calls from throwing on keys already present.
    /// </summary>
    public static void InitExpressionParserExtension(params Assembly[] assemblies)
    {
        var types = assemblies.SelectMany(f => f.GetTypes()).Where(t =>
            t.IsClass && !t.IsAbstract && !t.IsGenericType && !t.IsInterface &&
            typeof(IAggregate).IsAssignableFrom(t)).Where(t => t != null).Distinct().ToArray();

        for (var i = 0; i < types.Length; i++)
        {
            NameTypes.GetOrAdd(types[i].Name, types[i]);
            FullNameTypes.GetOrAdd(types[i].FullName ?? types[i].Name, types[i]);
        }

        var methods = typeof(Enumerable).GetMethods()
            .Where(m => m.Name == sum);

        var aggregateFunctions = methods
            .Where(m => m.GetParameters().Length == 1 && !m.IsGenericMethod);

        // Same double indexing as Max: Sum(IEnumerable<long>) is reachable under both long and
        // IEnumerable<long>.
        var aggregateNames = aggregateFunctions
            .ToDictionary(e => e.GetParameters()[0].ParameterType,
                v => v);

        var aggregateNamesGeneric = aggregateFunctions
            .ToDictionary(e => e.GetParameters()[0].ParameterType.GetGenericArguments()[0],
                v => v);

        aggregateNames.Concat(aggregateNamesGeneric)
            .Select(f => new { key = f.Key, value = f.Value }).ToList()
            .ForEach(f => SumFunctionAggregatorTypes.TryAdd(f.key, f.value));

        // Selector overloads are keyed by result type, so Sum<TSource>(IEnumerable<TSource>,
        // Func<TSource, decimal?>) sits under decimal?.
        var aggregateV2Functions = methods
            .Where(m => m.GetParameters().Length == 2 && m.IsGenericMethod &&
                        m.GetGenericArguments().Length == 1 && m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2);

        aggregateV2Functions.ToList().ForEach(f =>
            SumV2FunctionAggregatorTypes.TryAdd(f.GetParameters()[1].ParameterType.GetGenericArguments()[1], f));
    }

    /// <summary>
    /// Turns let declarations (variable name to type name) into parameters, trying short type names
    /// first and then full names, both case-insensitive. {"y": "Asset"} yields a parameter y of the
    /// type registered as Asset. A name with no registered type is dropped, so callers check the
    /// resulting count.
    /// </summary>
    public static Dictionary<string, ParameterExpression> GetLetVariable(
        this Dictionary<string, string> letParameters)
    {
        var letVariables = new Dictionary<string, ParameterExpression>();

        var itemLetParameters = letParameters.ToArray();
        for (var i = 0; i < letParameters.Count; i++)
        {
            var item = itemLetParameters[i];

            if (NameTypes.TryGetValue(item.Value, out var v))
                letVariables.TryAdd(item.Key, Expression.Parameter(v, item.Key));

            else if (FullNameTypes.TryGetValue(item.Value, out var vv))
                letVariables.TryAdd(item.Key, Expression.Parameter(vv, item.Key));
        }

        return letVariables;
    }

    /// <summary>
    /// Resolves the let type names to parameters, then builds the formula lambda from them.
    /// </summary>
    public static object GetDictionaryDynamicExpression(this Dictionary<string, string> letParameters, Dictionary<string, string> expression)
    {
        var letVariables = GetLetVariable(letParameters);
        return GetDictionaryDynamicExpression(letVariables, expression);
    }

    /// <summary>
    /// Compiles named formulas into one lambda returning Dictionary&lt;string, object&gt;. With let
    /// y and {"total": "y.Cost + y.Tax"} the result is (y) =&gt; new Dictionary&lt;string,
    /// object&gt; { { "total", (object)(y.Cost + y.Tax) } }. Each formula is tokenized with
    /// AnyAggregate, reordered into postfix with one operator stack, and folded by EvaluatePostfix.
    /// The lambda's parameters are all let variables, in dictionary order.
    /// </summary>
    public static object GetDictionaryDynamicExpression(this Dictionary<string, ParameterExpression> letVariables,
        Dictionary<string, string> expression)
    {
        var precedence = new Dictionary<string, int>
        {
            { "+", 1 },
            { "-", 1 },
            { "*", 2 },
            { "/", 2 },
            { "??", 3 }
        };
        // One tokenizer, built from the let variable names, serves every formula.
        var aggregatorPattern = AnyAggregate(letVariables.Keys.ToArray());

        var origType = typeof(Dictionary<string, object>);
        var addMethod = origType.GetMethod("Add")!;

        var mx = new List<ElementInit>();

        var elements = new Dictionary<string, object>();

        // ReSharper disable once HeapView.CanAvoidClosure
        foreach (var (key, value) in expression)
        {
            aggregatorPattern.Split(value);
            aggregatorPattern.IsMatch(value);
            var match = aggregatorPattern.Matches(value);
            // A formula with no recognised token is left out of the dictionary.
            if (match.Count == 0) continue;

            var expItems = match.Where(e => e.Success)
                .SelectMany(e => e.Groups.Values.Where(x => x.Success && !IsDigital.IsMatch(x.Name)))
                .Select(e => new
                {
                    e.Index,
                    e.Length,
                    Name = e.Name.Replace("Var", ""),
                    e.Value
                }).ToArray();

            if (expItems.Length == 0 || expItems.Length < 1) continue;

            var postfix = new List<object>();
            var operationStack = new Stack<string>();
            foreach (var item in expItems)
                switch (item.Name)
                {
                    // Literal handling matches the filter parser: digits become doubles, and they
                    // mix with decimal properties through the decimal branch of
                    // EvaluateMathematicalOperationsExpression.
                    case digit:
                        postfix.Add(Expression.Constant(double.Parse(item.Value)));
                        break;
                    case str:
                        postfix.Add(Expression.Constant(item.Value.Trim('\'')));
                        break;
                    case reqStr:
                        postfix.Add(Expression.Constant(item.Value.Trim('"')));
                        break;
                    case tru:
                        postfix.Add(Expression.Constant(true));
                        break;
                    case fal:
                        postfix.Add(Expression.Constant(false));
                        break;
                    case sub:
                    case add:
                    case mal:
                    case divided:
                    case colCase:
                        // Precedence pops work as in ParserFilterExpression. ?? ranks highest
                        // here, so a + b ?? c yields [a, b, c, ??, +], meaning a + (b ?? c).
                        while (operationStack.Count > 0 &&
                               precedence.ContainsKey(operationStack.Peek()) &&
                               precedence[operationStack.Peek()] >= precedence[item.Value])
                            postfix.Add(operationStack.Pop());

                        operationStack.Push(item.Value);
                        break;

                    case opening:
                        // "(" has no rank, so it stops the precedence loop until its closing paren
                        // removes it.
                        operationStack.Push("(");
                        break;
                    case closing:
                        while (operationStack.Count > 0 && operationStack.Peek() != "(")
                            postfix.Add(operationStack.Pop());

                        operationStack.Pop();
                        break;
                    default:
                        {
                            // After Var is stripped, the token's name is the let variable itself.
                            // y.cost_total loses "y." and reads CostTotal through Pascalize.
                            var pr = Regex.Replace(item.Value, $@"\b{item.Name}\.", "");

                            // A path on a variable missing from letVariables is skipped.
                            if (!letVariables.ContainsKey(item.Name)) break;

                            if (pr.Contains('.'))
                            {
                                var properties = pr.Split('.');

                                var ex = Expression.Property(letVariables[item.Name], properties[0].Pascalize());
                                for (var j = 1; j < properties.Length; j++)
                                    ex = Expression.MakeMemberAccess(ex,
                                        Expression.Property(ex, properties[j].Pascalize()).Member);
                                postfix.Add(ex);
                            }
                            else
                            {
                                postfix.Add(Expression.Property(letVariables[item.Name], pr.Pascalize()));
                            }

                            break;
                        }
                }

            while (operationStack.Count > 0)
                postfix.Add(operationStack.Pop());

            // A formula with no operand expression is skipped, so EvaluatePostfix never starts
            // from an empty operand list.
            if (postfix.Count == 0 || postfix.OfType<Expression>().Count() == 0) continue;
            var pv = EvaluatePostfix(postfix);
            // Each entry keeps the formula text and tokens beside its Add initializer, but only
            // expression is read back below, through dynamic access on the anonymous object.
            elements[key] = new
            {
                exp = value,
                val = expItems,
                expression = Expression.ElementInit(addMethod, Expression.Constant(key, typeof(string)),
                    Expression.Convert(pv, typeof(object)))
            };
        }

        // The collected Add initializers form the body: new Dictionary<string, object> { { key,
        // value }, ... }, in formula order.
        var listInit = Expression.ListInit(Expression.New(origType),
            elements.Values.Select(e => ((dynamic)e).expression).OfType<ElementInit>().ToArray());
        Log.Information("P{Lab}", listInit);
        var lambda2 = Expression.Lambda(listInit, letVariables.Values.ToArray());
        Log.Information("P{Lab}", lambda2);

        return lambda2;
    }

    /// <summary>
    /// Sample run that binds y to the type registered as Asset. cost_sum_cost folds to ((y.Cost +
    /// y.Cost) * 20.25) / 100; with a decimal Cost, both literals convert to decimal and the
    /// division becomes 100M == 0M ? 0M : ... / 100M.
    /// </summary>
    public static object TestExV4()
    {
        var letParameters = new Dictionary<string, string>();
        letParameters.Add("y", "Asset");

        var expression = new Dictionary<string, string>
        {
            { "cost_sum_cost", "((y.Cost + y.Cost) * 20.25) / 100" },
            { "id", "y.Id" },
            { "tagId", "y.TagId" },
            { "Name", "y.Name" },
            { "cost", "y.Cost" },
            { "currentValue", "y.CurrentValue" },

            { "cost_malt_cost", "y.Cost * (y.Cost+y.Adjustments-y.AccumulatedDepreciation)" },
            { "cost_sub_cost", "y.Cost - y.Cost" },
            { "currentValue_sum_currentValue", "y.CurrentValue + y.CurrentValue" },
            { "currentValue_malt_currentValue", "y.CurrentValue * y.CurrentValue" },
            { "currentValue_sub_currentValue", "y.CurrentValue - y.CurrentValue" }
        };

        return GetDictionaryDynamicExpression(letParameters, expression);
    }

    /// <summary>
    /// Evaluates arithmetic-only postfix: every non-expression item is an operator symbol that
    /// takes the two topmost operands, right popped first, so [y.Cost, 2.0, *] gives y.Cost * 2.0
    /// after type alignment. An operator with fewer than two operands beneath it, as for a leading
    /// -5, makes Stack.Pop throw InvalidOperationException.
    /// </summary>
    private static Expression EvaluatePostfix(List<object> postfix)
    {
        var operands = new Stack<Expression>();

        foreach (var item in postfix)
        {
            if (item is Expression expression)
            {
                operands.Push(expression);
                continue;
            }

            var right = operands.Pop();
            var left = operands.Pop();
            operands.Push(EvaluateMathematicalOperationsExpression(left, right, item as string));
        }

        return operands.Pop();
    }

    #endregion

    #region ParserFilterList

    /// <summary>
    /// Turns a Select(...) token into Enumerable.Select over the current aggregator: Select(y.Cost
    /// * 2) becomes Select(aggregator, y =&gt; y.Cost * 2.0). The formula is tokenized and folded
    /// as in GetDictionaryDynamicExpression, but its lambda binds only the first let variable.
    /// Returns null when nothing in the text is recognised, and the aggregator unchanged when no
    /// operand results.
    /// </summary>
    private static Expression? ParseSelectAggregator(AggregateToken expItem, Dictionary<string, ParameterExpression> letVariables,
        Type originalType, Expression aggregator)
    {
        var patternAggregate = AnyAggregate(letVariables.Keys.ToArray());

        // Removes the call prefix and every trailing ')' so that only the inner formula is
        // tokenized.
        var expression = expItem.Value.Replace("select(", "").Replace("Select(", "").TrimEnd(')');
        var patternAggregateMatch = patternAggregate.Matches(expression);
        if (patternAggregateMatch.Count == 0) return null;

        var expSelectItems = patternAggregateMatch.Where(e => e.Success)
            .SelectMany(e => e.Groups.Values.Where(x => x.Success && !IsDigital.IsMatch(x.Name))).Select(e =>
                new
                {
                    e.Index,
                    e.Length,
                    Name = e.Name.Replace("Var", ""),
                    e.Value
                }).ToArray();

        if (expSelectItems.Length == 0) return null;
        if (expSelectItems.Length >= 1)
        {
            var postfix = new List<object>();
            var operationStack = new Stack<string>();

            for (var i = 0; i < expSelectItems.Length; i++)
            {
                var item = expSelectItems[i];
                switch (item.Name)
                {
                    case digit:
                        postfix.Add(Expression.Constant(double.Parse(item.Value)));
                        break;
                    case str:
                        postfix.Add(Expression.Constant(item.Value.Trim('\'')));
                        break;
                    case reqStr:
                        postfix.Add(Expression.Constant(item.Value));
                        break;
                    case tru:
                        postfix.Add(Expression.Constant(true));
                        break;
                    case fal:
                        postfix.Add(Expression.Constant(false));
                        break;
                    case sub:
                    case add:
                    case mal:
                    case divided:
                        // Uses the shared Precedence table. ?? has no case here, so a colCase
                        // token reaches the default branch and is dropped, because no let variable
                        // carries that name.
                        while (operationStack.Count > 0 &&
                               Precedence.ContainsKey(operationStack.Peek()) &&
                               Precedence[operationStack.Peek()] >= Precedence[item.Value])
                            postfix.Add(operationStack.Pop());

                        operationStack.Push(item.Value);
                        break;
                    case opening:
                        operationStack.Push("(");
                        break;
                    case closing:
                        while (operationStack.Count > 0 && operationStack.Peek() != "(")
                            postfix.Add(operationStack.Pop());

                        operationStack.Pop();
                        break;
                    default:
                    {
                        var pr = Regex.Replace(item.Value, $@"\b{item.Name}\.", "");

                        if (!letVariables.ContainsKey(item.Name)) continue;

                        if (pr.Contains('.'))
                        {
                            var properties = pr.Split('.');

                            var ex = Expression.Property(letVariables[item.Name], properties[0].Pascalize());
                            for (var j = 1; j < properties.Length; j++)
                                ex = Expression.MakeMemberAccess(ex,
                                    Expression.Property(ex, properties[j].Pascalize()).Member);
                            postfix.Add(ex);
                        }
                        else
                        {
                            postfix.Add(Expression.Property(letVariables[item.Name], pr.Pascalize()));
                        }

                        break;
                    }
                }
            }

            while (operationStack.Count > 0)
                postfix.Add(operationStack.Pop());

            if (postfix.Count == 0 || postfix.OfType<Expression>().Count() == 0) return aggregator;

            var pv = EvaluatePostfix(postfix);

            // The result type R comes from the folded expression, so the aggregator becomes
            // IEnumerable<R>. The Sum, Max, Min and Average tables then look it up by that exact
            // type.
            aggregator = Expression.Call(SelectFunction.MakeGenericMethod(originalType, pv.Type)
                , aggregator,
                Expression.Lambda(typeof(Func<,>).MakeGenericType(originalType, pv.Type), pv,
                    letVariables.Values.First()));
        }

        return aggregator;
    }

    /// <summary>
    /// Builds a grouped EF Core query from a Struct with let (one variable to type name), groupBy
    /// and expression (output name to aggregate chain). For let {y: Asset}, groupBy "y.Category"
    /// and {total: "Select(y.Cost).Sum"}, it yields roughly Set&lt;Asset&gt;().GroupBy(y =&gt; new
    /// Key { y_Category = y.Category }, (key, yList) =&gt; new Dictionary&lt;string, object&gt; {
    /// {"y_Category", key.y_Category}, {"total", yList.Select(y =&gt; y.Cost).Sum()} }).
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

        // Non-string values in let and expression are ignored.
        foreach (var (key, value) in letValues)
            if (value is string text)
                letParameters[key] = text;

        foreach (var (key, value) in expressionValues)
            if (value is string text)
                expressions[key] = text;

        // groupBy may be a struct of output name to path, a list of paths, or a comma-separated
        // string. The list and string forms drop duplicates and name each key by replacing dots
        // with underscores, so "y.Owner.Name,y.Status" gives y_Owner_Name and y_Status. Any other
        // kind throws InvalidOperationException.
        switch (group.KindCase)
        {
            case Value.KindOneofCase.StructValue:
                foreach (var (key, value) in group.StructValue.GrpcStructToDictionary().NotBeNull())
                    if (value is string text)
                        groupFields[key] = text;
                break;
            case Value.KindOneofCase.ListValue:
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
                throw new InvalidOperationException();
        }

        var letVariables = GetLetVariable(letParameters);
        if (letVariables.Count == 0) return null;

        var groupTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        var groupMembers = new Dictionary<string, MemberExpression>(StringComparer.OrdinalIgnoreCase);

        // Null is also returned for more than one let variable, because the key selector and the
        // aggregates are built over a single element parameter.
        if (letVariables.Count != 1) return null;

        var (letName, param) = letVariables.First();
        var originalType = param.Type;
        // Parameter for a group's elements, such as yList of IEnumerable<Asset>; every aggregate
        // chain starts from it.
        var listParameter = Expression.Parameter(typeof(IEnumerable<>).MakeGenericType(param.Type), letName + "List");

        foreach (var (key, path) in groupFields)
        {
            // Group paths drop the let prefix and each segment is Pascalized. groupMembers keeps
            // the member access for the key selector, and groupTypes keeps its type for the key
            // class. Both dictionaries ignore case, so two group names differing only in case make
            // Add throw.
            var pr = Regex.Replace(path, $@"\b{letName}\.", "");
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

        // The key type is created from groupTypes. Its properties are then read by group name
        // below, so it must expose each group name as a property.
        var keyType = EfCoreQueryableExtensions.CustomCreateRunTimeTypeV2(groupTypes, typeof(IMyCustomRunTimeType),
            "DynamicAssembly", "DynamicClass", "MainModule", false);
        var keyElements = new Dictionary<string, ElementInit>(StringComparer.OrdinalIgnoreCase);
        var keyParameter = Expression.Parameter(keyType, "key");
        var bindings = new List<MemberAssignment>();
        var resultType = typeof(Dictionary<string, object>);
        var addMethod = resultType.GetMethod("Add")!;

        // For each group name, the key selector binds the key property to the entity member, and
        // the result dictionary reads that value back from the key parameter.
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

        // Key selector: y => new KeyType { y_Category = y.Category, ... }.
        var keySelector = Expression.Lambda(Expression.MemberInit(Expression.New(keyType), bindings), param);

        // Invokes the parameterless generic DbContext.Set<T>() for the let type to get the root
        // query.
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
            // Regex.Split also returns captured group text, so parts interleaves the matched
            // tokens with the text between them. AggregateByProperty reads its property path from
            // parts[3].
            var parts = aggregatorPattern.Split(value);
            var matches = aggregatorPattern.Matches(value);
            if (matches.Count == 0) continue;

            // Groups named 0 and 1 (the whole match and the unnamed group around the aggregate
            // names) are excluded by name, leaving one token per chain step in text order.
            var expItems = matches.Where(e => e.Success)
                .SelectMany(e => e.Groups.Values.Where(x => x.Success && x.Name != "1" && x.Name != "0" && x.Name != "2"))
                .Select(e => new AggregateToken
                {
                    Index = e.Index,
                    Length = e.Length,
                    Name = e.Name.Replace("Var", ""),
                    Value = e.Value
                }).ToArray();

            if (expItems.Length == 0) continue;

            // Each chain starts from the whole group sequence and is rewritten step by step as
            // Where, Select and aggregate tokens are met.
            Expression aggregator = listParameter;

            // Fallback when no table entry fits. It finds the entity property named by the last
            // dotted segment of parts[3], then the two-parameter Enumerable overload whose return
            // type equals the property type, nullability included: Sum<T>(IEnumerable<T>, Func<T,
            // decimal?>) for a decimal? property. Returns null if either lookup fails.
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

            // Each aggregate step writes the chain built so far under the formula's output name,
            // boxed to object.
            void AddAggregate() => aggregateElements.Add(Expression.ElementInit(addMethod,
                Expression.Constant(key, typeof(string)), Expression.Convert(aggregator, typeof(object))));

            foreach (var item in expItems)
            {
                switch (item.Name)
                {
                    case where:
                    {
                        // The Where body is parsed by ParserFilterExpression after the let prefix
                        // is rewritten to x., so Where(y.Cost > 0) becomes x => x.Cost > 0.0 over
                        // the element type.
                        var predicate = ParserFilterExpression(originalType,
                            Regex.Replace(item.Value.Replace("where(", "").Replace("Where(", "").TrimEnd(')'),
                                $@"\b{letName}\.", "x."));
                        if (predicate == null) continue;

                        aggregator = Expression.Call(WhereFunction.MakeGenericMethod(originalType), aggregator,
                            predicate);
                        break;
                    }
                    case select:
                        aggregator = ParseSelectAggregator(item, letVariables, originalType, aggregator) ?? aggregator;
                        break;
                    case sum:
                    case max:
                    case min:
                    case average:
                    {
                        // Lookup uses the chain's exact type. After Select(y.Cost) with a decimal
                        // Cost, the chain is IEnumerable<decimal>, which maps to
                        // Sum(IEnumerable<decimal>). An entity sequence has no entry, so unless
                        // that type has a method of the same name, AggregateByProperty is tried.
                        var functions = item.Name switch
                        {
                            sum => SumFunctionAggregatorTypes,
                            max => MaxFunctionAggregatorTypes,
                            min => MinFunctionAggregatorTypes,
                            _ => AvgFunctionAggregatorTypes
                        };

                        if (!functions.TryGetValue(aggregator.Type, out var method))
                            method = aggregator.Type.GetMethod(item.Name);

                        if (method == null)
                        {
                            var call = AggregateByProperty(item.Name);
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
                        // Count is always closed over the entity type.
                        aggregator = Expression.Call(CountFunction.MakeGenericMethod(originalType), aggregator);
                        AddAggregate();
                        break;
                }
            }
        }

        // Queryable.GroupBy takes the key selector and a result selector (key, list) => new
        // Dictionary<string, object>, which holds the key entries followed by the aggregate
        // entries.
        var groupBy = Expression.Call(typeof(Queryable), "GroupBy",
            new[] { originalType, keyType, resultType },
            query!.Expression,
            keySelector,
            Expression.Lambda(
                Expression.ListInit(Expression.New(resultType),
                    keyElements.Values.Concat(aggregateElements).ToArray()),
                keyParameter, listParameter));

        // CreateQuery types the result as IQueryable<Dictionary<string, object>>, which is
        // returned as IQueryable<object> through interface covariance.
        return query.Provider.CreateQuery<Dictionary<string, object>>(groupBy);
    }

    #endregion

    /// <summary>
    /// One step of an aggregate chain matched by AggregatorPattern: its position and length in the
    /// formula, its group name (Where, Select, Sum, Max, Min, Average or Count) and the matched
    /// text, such as Select(y.Cost).
    /// </summary>
    protected internal class AggregateToken
    {
        /// <summary>
        /// Index must be set in the object initializer; the other members can be set only from
        /// within this assembly.
        /// </summary>
        public virtual required int Index { get; set; }

        public virtual int Length { get; internal set; }

        public virtual string Name { get; internal set; }

        public virtual string Value { get; internal set; }
    }
}

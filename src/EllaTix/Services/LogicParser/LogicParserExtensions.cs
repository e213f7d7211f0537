/*
 * Defines one generated regular expression that splits filter text into field-operator-value
 * comparisons, and/or connectors and parentheses, plus three properties that expose slices of its
 * group names.
 */
using System.Text.RegularExpressions;

namespace EllaTix.Services.LogicParser;

public static partial class LogicParserExtensions
{
    /// <summary>
    /// The skip counts rise across these properties, so each later sequence is a tail of the one
    /// before it.
    /// </summary>
    internal static IEnumerable<string> SwFilters => FilterRx().GetGroupNames().Skip(1);
    internal static IEnumerable<string> EwFilters => FilterRx().GetGroupNames().Skip(6);
    internal static IEnumerable<string> CFilters => FilterRx().GetGroupNames().Skip(11);

    /// <summary>
    /// Word operators like lt or sw need whitespace on both sides, and letter case is matched
    /// through character classes.
    /// </summary>
    [GeneratedRegex("""((?<field>(?<field>x\.\w+(\.\w+)?)|(?<field>\w+(\.\w+)?))\s*((?<lt><|\s[lL][tT]\s)|(?<lte>=<|<=|\s[lL][tT][eE]\s)|(?<gt>>|\s[gG][tT]\s)|(?<gte>=>|>=|\s[gG][tT][eE]\s)|(?<eq>:|={1,2}|\s[eE][qQ]\s)|(?<ne>!=|\s[nN][eE]\s)|(?<contains>\s[cC]\s)|(?<startsWith>\s[sS][wW]?\s)|(?<endsWith>\s[eE][wW]?\s)|(?<notContains>\s![cC]\s)|(?<notStartsWith>\s![sS][wW]?\s)|(?<notEndsWith>\s![eE][wW]?\s))\s*((?<valueField>x\.\w+(\.\w+)?)|(?<nil>\b[Nn][Uu][Ll][Ll]?)|(?<str>'[^']+')|(?<reqStr>"[^"]+")|(?<fal>\b[Ff][Aa][Ll][Ss][Ee])|(?<tru>\b[Tt][Rr][Uu][Ee])|(?<digit>\d+(\.\d+)?)))|((?<and>&{1,2}|[^\w][aA][nN][dD][^\w])|(?<or>\|{1,2}|[^\w][oO][rR][^\w]))|(?<opening>\()|(?<closing>\))""", RegexOptions.Compiled)]
    internal static partial Regex FilterRx();
}

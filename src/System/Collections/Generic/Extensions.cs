/*
 * Extension helpers for sequences and strings: key-based set difference, a membership test,
 * joining with a separator, rewriting a query string into braced tokens, and projecting items
 * while catching exceptions. NormalizeQuery runs one compiled regex over the input and builds each
 * replacement from whichever named group matched, trimming arguments with the shared character
 * table. The TrySelect overloads come in two styles: eager ones that fill a list and report the
 * last caught exception through an out parameter, and lazy iterators that yield an Either holding
 * a result or the caught exception.
 */
using System.Text.RegularExpressions;

namespace System.Collections.Generic;

public static class Extensions
{
    /// <summary>
    /// The Where argument stops at the first ')' or ','. The other function forms capture greedily
    /// up to the last ')' on the line. Bare keywords need a word boundary before them and, except
    /// Count, no '(' after them.
    /// </summary>
    private static readonly Regex NormQueryRegEx =
        new(@"[Ww]here\((?<Where>[^\),]+)\)|[Ss]elect\((?<Select>.+)\)|([Ss]um\((?<vSum>.+)\)|[Mm]ax\((?<vMax>.+)\)|[Mm]in\((?<vMin>.+)\)|[Aa]verage\((?<vAverage>.+)\)|(?<Sum>\b[Ss]um(?!\())|(?<Max>\b[Mm]ax(?!\())|(?<Min>\b[Mm]in(?!\())|(?<Average>\b[Aa]verage(?!\())|(?<Count>\b[Cc]ount))",
            RegexOptions.Compiled);

    /// <summary>
    ///     INVALID_CHARS - Use extended characters (127-255)
    /// </summary>
    private static readonly char[] InvalidChars =
        ['&', '\'', '(', ')', ',', '\\', ';', '=', '<', '>', '!', '-', '?', '[', ']', '^', '`', '{', '|', '}', '+', ' ', '_',
            ':', '/', '*', '@',
            (char)13, (char)10, (char)9, (char)1, (char)0, (char)127, (char)255];

    /// <summary>
    /// ExceptBy has set semantics, so results are also distinct by key. For example, items with
    /// keys a, a, b and other with key b give only the first a.
    /// </summary>
    public static IEnumerable<T> Except<T, TKey>(this IEnumerable<T> items, IEnumerable<T> other,
        Func<T, TKey> getKeyFunc) => items.ExceptBy(other.Select(getKeyFunc), getKeyFunc);

    /// <summary>
    /// Uses default equality through Contains, so an empty params list always gives false.
    /// </summary>
    public static bool In<T>(this T item, params T[] items) => items.Contains(item);

    public static string NormalizeQuery(this string query)
    {
        ArgumentNullException.ThrowIfNull(query);
        // Each match fills exactly one named group, and the checks below follow the same order as
        // the regex alternatives.
        return NormQueryRegEx.Replace(query, match =>
        {
            if (match.Groups["Where"].Success)
            {
                // For example, "where( name )" captures " name ". The spaces are trimmed because
                // space is in the table, giving "{Where(Name)}".
                var arg1 = match.Groups["Where"].Value
                    .TrimStart(InvalidChars)
                    .TrimEnd(InvalidChars);
                // The trimmed argument may be empty. An input like "where(())" leaves nothing
                // after trimming, and then the empty argument is kept as it is.
                arg1 = arg1.Length == 0 ? arg1 : $"{char.ToUpper(arg1[0])}{arg1.AsSpan(1)}";
                return "{Where(" + arg1 + ")}";
            }

            if (match.Groups["Select"].Success)
            {
                var arg1 = match.Groups["Select"].Value
                    .TrimStart(InvalidChars)
                    .TrimEnd(InvalidChars);
                arg1 = arg1.Length == 0 ? arg1 : $"{char.ToUpper(arg1[0])}{arg1.AsSpan(1)}";
                return "{Select(" + arg1 + ")}";
            }

            if (match.Groups["vSum"].Success)
            {
                var arg1 = match.Groups["vSum"].Value
                    .TrimStart(InvalidChars)
                    .TrimEnd(InvalidChars);
                arg1 = arg1.Length == 0 ? arg1 : $"{char.ToUpper(arg1[0])}{arg1.AsSpan(1)}";
                return "{Sum(" + arg1 + ")}";
            }

            if (match.Groups["vMax"].Success)
            {
                var arg1 = match.Groups["vMax"].Value
                    .TrimStart(InvalidChars)
                    .TrimEnd(InvalidChars);
                arg1 = arg1.Length == 0 ? arg1 : $"{char.ToUpper(arg1[0])}{arg1.AsSpan(1)}";
                return "{Max(" + arg1 + ")}";
            }

            if (match.Groups["vMin"].Success)
            {
                var arg1 = match.Groups["vMin"].Value
                    .TrimStart(InvalidChars)
                    .TrimEnd(InvalidChars);
                arg1 = arg1.Length == 0 ? arg1 : $"{char.ToUpper(arg1[0])}{arg1.AsSpan(1)}";
                return "{Min(" + arg1 + ")}";
            }

            if (match.Groups["vAverage"].Success)
            {
                var arg1 = match.Groups["vAverage"].Value
                    .TrimStart(InvalidChars)
                    .TrimEnd(InvalidChars);
                arg1 = arg1.Length == 0 ? arg1 : $"{char.ToUpper(arg1[0])}{arg1.AsSpan(1)}";
                return "{Average(" + arg1 + ")}";
            }

            // A bare keyword keeps its own letters after the first, which is uppercased, so "sum"
            // becomes "{Sum}".
            if (match.Groups["Sum"].Success)
            {
                return "{" + char.ToUpper(match.Value[0]) + match.Value[1..] + "}";
            }

            if (match.Groups["Max"].Success)
            {
                return "{" + char.ToUpper(match.Value[0]) + match.Value[1..] + "}";
            }

            if (match.Groups["Min"].Success)
            {
                return "{" + char.ToUpper(match.Value[0]) + match.Value[1..] + "}";
            }

            if (match.Groups["Average"].Success)
            {
                return "{" + char.ToUpper(match.Value[0]) + match.Value[1..] + "}";

            }

            // Count has no lookahead, so "count(x)" becomes "{Count}(x)" with the parenthesised
            // part left as it was.
            if (match.Groups["Count"].Success)
            {
                return "{" + char.ToUpper(match.Value[0]) + match.Value[1..] + "}";

            }

            return match.Value;
        });
    }

    /// <summary>
    /// An empty sequence gives an empty string.
    /// </summary>
    public static string Stringify<T>(this IEnumerable<T> items, Func<T, string> stringifier, string separator) =>
        string.Join(separator, items.Select(stringifier));

#pragma warning disable CA1508
    /// <summary>
    /// Runs the whole projection before returning. A null source sets the out exception and returns
    /// an empty sequence instead of throwing. Each failed item is replaced by the value from
    /// onFailure, so the output has one entry per input. The out parameter keeps only the last
    /// failure.
    /// </summary>
    public static IEnumerable<TResult> TrySelect<TSource, TResult>(
        this IEnumerable<TSource> source, out Exception exception,
        Func<TSource, TResult> onSuccess, Func<TSource, Exception, TResult> onFailure)
    {
        if (source is null)
        {
            exception = new ArgumentNullException(nameof(source));
            return [];
        }

        exception = null;

        var results = new List<TResult>();
        // The using declaration disposes the enumerator even if onFailure throws and the exception
        // escapes.
        using var enumerator = source.GetEnumerator();
        while (enumerator.MoveNext())
        {
            try
            {
                results.Add(onSuccess(enumerator.Current));
            }
            catch (Exception e)
            {
                exception = e;
                results.Add(onFailure(enumerator.Current, e));
            }
        }

        return results;
    }

    /// <summary>
    /// Being an iterator, nothing runs until enumeration, including the null check. A null source
    /// yields one element holding an ArgumentNullException. Only exceptions from onSuccess are
    /// caught, not those from MoveNext.
    /// </summary>
    public static IEnumerable<Either<TResult, Exception>> TrySelect<TSource, TResult>(
        this IEnumerable<TSource> source, Func<TSource, TResult> onSuccess)
    {
        if (source is null)
        {
            yield return new ArgumentNullException(nameof(source));
            yield break;
        }

        using var enumerator = source.GetEnumerator();
        while (enumerator.MoveNext())
        {
            Either<TResult, Exception> result;
            try
            {
                result = onSuccess(enumerator.Current);
            }
            catch (Exception e)
            {
                result = e;
            }

            yield return result;
        }
    }

    /// <summary>
    /// Enumerating the source executes the query here. The returned IQueryable wraps the in-memory
    /// list, so later operators on it run in memory.
    /// </summary>
    public static IQueryable<TResult> TrySelect<TSource, TResult>(
        this IQueryable<TSource> source, out Exception exception,
        Func<TSource, TResult> onSuccess, Func<TSource, Exception, TResult> onFailure)
    {
        if (source is null)
        {
            exception = new ArgumentNullException(nameof(source));
            return Enumerable.Empty<TResult>().AsQueryable();
        }

        exception = null;

        var results = new List<TResult>();
        using var enumerator = source.GetEnumerator();
        while (enumerator.MoveNext())
        {
            try
            {
                results.Add(onSuccess(enumerator.Current));
            }
            catch (Exception e)
            {
                exception = e;
                results.Add(onFailure(enumerator.Current, e));
            }
        }

        return results.AsQueryable();
    }

    /// <summary>
    /// Same lazy behaviour as the IEnumerable form. The query executes only when the returned
    /// sequence is enumerated.
    /// </summary>
    public static IEnumerable<Either<TResult, Exception>> TrySelect<TSource, TResult>(
        this IQueryable<TSource> source, Func<TSource, TResult> onSuccess)
    {
        if (source is null)
        {
            yield return new ArgumentNullException(nameof(source));
            yield break;
        }

        using var enumerator = source.GetEnumerator();
        while (enumerator.MoveNext())
        {
            Either<TResult, Exception> result;
            try
            {
                result = onSuccess(enumerator.Current);
            }
            catch (Exception e)
            {
                result = e;
            }

            yield return result;
        }
    }
#pragma warning restore CA1508
}

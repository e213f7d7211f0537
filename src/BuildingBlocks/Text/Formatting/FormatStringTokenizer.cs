/*
 * Splits a format into constant-text and dynamic-value tokens in one pass, using a text buffer for
 * the current run and a flag for whether the scan is inside braces.
 */
using System.Text;

namespace BuildingBlocks.Text.Formatting;

internal static class FormatStringTokenizer
{
    /// <summary>
    /// Splits a format such as "User: {UserId}" into constant text and dynamic value tokens. Dynamic
    /// values keep their braces only when includeBracketsForDynamicValues is set. A brace opened
    /// inside another, or never closed, throws FormatException.
    /// </summary>
    public static List<FormatStringToken> Tokenize(string format, bool includeBracketsForDynamicValues)
    {
        var tokens = new List<FormatStringToken>();
        var current = new StringBuilder();
        var inDynamicValue = false;

        foreach (var c in format)
        {
            switch (c)
            {
                case '{':
                    if (inDynamicValue)
                    {
                        throw new FormatException($"Nested dynamic value in format: {format}");
                    }

                    // Text gathered before the brace is flushed first, so a format that opens with
                    // "{X}" yields no empty constant token.
                    if (current.Length > 0)
                    {
                        tokens.Add(new FormatStringToken(current.ToString(), FormatStringTokenType.ConstantText));
                        current.Clear();
                    }

                    inDynamicValue = true;
                    break;
                // A closing brace counts only inside a value; anywhere else it falls to default
                // and stays literal, so "a}b" is one constant token, while "{}" gives a dynamic
                // value with an empty name.
                case '}' when inDynamicValue:
                    var name = current.ToString();
                    tokens.Add(new FormatStringToken(includeBracketsForDynamicValues ? "{" + name + "}" : name,
                        FormatStringTokenType.DynamicValue));
                    current.Clear();
                    inDynamicValue = false;
                    break;
                default:
                    current.Append(c);
                    break;
            }
        }

        if (inDynamicValue)
        {
            throw new FormatException($"Unclosed dynamic value in format: {format}");
        }

        // Text after the last value, such as "ms" in "{T}ms", becomes the final constant token.
        if (current.Length > 0)
        {
            tokens.Add(new FormatStringToken(current.ToString(), FormatStringTokenType.ConstantText));
        }

        return tokens;
    }
}

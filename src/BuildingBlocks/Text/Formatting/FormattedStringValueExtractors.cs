/*
 * Matches a string against a format made of constant text and named dynamic slots, capturing the
 * text each slot covered. Extract tokenizes the format, then walks the constant tokens left to
 * right, cutting the input at each one and recording the skipped text under the preceding token's
 * name. IsMatch wraps Extract to return only the captured values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BuildingBlocks.Core;
using BuildingBlocks.ServiceContracts;

namespace BuildingBlocks.Text.Formatting;

public static class FormattedStringValueExtractors
{
    public static ExtractionResult Extract(string str, string format, bool ignoreCase = false)
    {
        StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

        // Identical strings match at once, with no captures.
        if (str == format)
        {
            return new ExtractionResult(true);
        }

        List<FormatStringToken> tokens = FormatStringTokenizer.Tokenize(format, false);

        if (tokens == null || tokens.Count == 0)
        {
            // An empty format matches only an empty input.
            return new ExtractionResult(str == "");
        }

        ExtractionResult result = new ExtractionResult(true);

        for (int i = 0; i < tokens.Count; i++)
        {
            FormatStringToken token = tokens[i];
            // Holds the preceding token (index i - 1), whose text names the value captured before
            // the current constant.
            FormatStringToken nextToken = i > 0 ? tokens[i - 1] : null;

            if (token.Type == FormatStringTokenType.ConstantText)
            {
                if (i == 0)
                {
                    //CHeck if starts with Constant Text
                    if (!str.StartsWith(token.Text, comparison))
                    {
                        result.IsMatch = false;
                        return result;
                    }

                    str = str.Substring(token.Text.Length);
                }
                else
                {
                    // Only the first occurrence is used, so a captured value never contains the
                    // following constant.
                    int idx = str.IndexOf(token.Text, comparison);
                    if (idx < 0)
                    {
                        result.IsMatch = false;
                        return result;
                    }

                    // For tokens dynamic a, constant "-", dynamic b and input "12-x", idx is 2, so
                    // a gets "12" and "x" remains.
                    result.Matches.Add(new NameValue(nextToken.Text, str.Substring(0, idx)));

                    str = str.Substring(idx + token.Text.Length);
                }
            }
        }

        FormatStringToken lastToken = tokens.Last();

        // A trailing dynamic token takes whatever input is left, possibly empty.
        if (lastToken.Type == FormatStringTokenType.DynamicValue)
        {
            result.Matches.Add(new NameValue(lastToken.Text, str));
        }

        return result;
    }

    public static bool IsMatch(string str, string format, out string[] values, bool ignoreCase = false)
    {
        ExtractionResult result = Extract(str, format, ignoreCase);
        if (!result.IsMatch)
        {
            // A failed match still assigns an empty array to the out parameter.
            values = [];
            return false;
        }

        values = result.Matches
            .Select(m => m.Value)
            .WhereNotNull()
            .ToArray();

        return true;
    }

    public class ExtractionResult
    {
        public bool IsMatch { get; set; }
        public ICollection<NameValue> Matches { get; private set; }

        internal ExtractionResult(bool isMatch)
        {
            IsMatch = isMatch;
            Matches = new List<NameValue>();
        }
    }
}

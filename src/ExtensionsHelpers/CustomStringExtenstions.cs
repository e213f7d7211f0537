/*
 * Small string helpers: index-based substring and first-match replacement, filling '#' style
 * templates with random characters from a Bogus Faker, and Newtonsoft JSON reading that returns
 * null for blank input, either as the type itself or from a wrapper object's Data property.
 */
using Bogus;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.ExtensionsHelpers;

public static class CustomStringExtenstions
{
    public static string Substring2(this string str, int startIndex, int lastIndex = -1)
    {
        // lastIndex is an exclusive end, and -1 or a value past the length means the end of the
        // string, so "abcdef".Substring2(1, 3) is "bc" and Substring2(2, 10) is "cdef".
        return str[startIndex..(lastIndex > -1 && str.Length >= lastIndex ? lastIndex : str.Length)];
    }

    public static string ReplaceFirstMatch(this string input, string oldStr, string newStr)
    {
        var pos = input.IndexOf(oldStr);
        if (pos < 0) return input;

        var sb = input[..pos] + newStr + input[(pos + oldStr.Length)..];
        return sb;
    }

    public static string ReplaceStringTemplate(this string template, Faker faker, char selector = '#',
        string chars = "1234567890") => ReplaceStringTemplate(faker, template, selector, chars);

    public static string ReplaceStringTemplate(this Faker faker, string template, char selector = '#',
        string chars = "1234567890")
    {
        if (!(template.IndexOf(selector) > -1)) return template;
        // String2 draws one random character from chars for each selector in the template, and
        // each character replaces the leftmost selector still left, so "INV-##" can become
        // "INV-47".
        faker.Random.String2(template.Count(c => c.Equals(selector)), chars).ToList()
            .ForEach(c => template = template.ReplaceFirstMatch(selector.ToString(), c.ToString()));
        return template;
    }

    public static TType? DeserializeObject<TType>(this string data)
    {
        dynamic? d = null;
        if (!string.IsNullOrWhiteSpace(data))
        {
            d = JsonConvert.DeserializeObject<TType>(data);
        }

        return d;
    }

    public static TType? DeserializeDataInContext<TType>(this string data)
    {
        dynamic? d = null;
        if (!string.IsNullOrWhiteSpace(data))
        {
            // The JSON must be an object holding the value under Data, so {"Data": 5} read as int
            // gives 5.
            d = ((dynamic?)JsonConvert.DeserializeObject<DataInContext<TType>>(data))?.Data;
        }

        return d;
    }

    public static dynamic? DeserializeDataInContext(this string data, Type dataType)
    {
        dynamic? d = null;
        if (!string.IsNullOrWhiteSpace(data))
        {
            d = ((dynamic?)JsonConvert.DeserializeObject(data, typeof(DataInContext<>).MakeGenericType(dataType)))?.Data;
        }

        return d;
    }

    #region + Class +

    private sealed class DataInContext<TType>
    {
        public TType? Data { get; set; }
    }

    #endregion
}

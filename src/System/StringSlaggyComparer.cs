namespace System;

/// <summary>
/// Orders and hashes strings by their slug, so case, punctuation and blank values are ignored;
/// blank or null values sort before all others.
/// </summary>
public class StringSlaggyComparer : StringComparer
{
    #region custom

    private readonly Func<string, string> _toSlugFunc;

    private StringSlaggyComparer()
    {
        _toSlugFunc = ToSlug;
    }

    public StringSlaggyComparer(Func<string, string> func)
    {
        _toSlugFunc = func;
    }

    public static StringSlaggyComparer Slaggy => Instance;

    public static StringSlaggyComparer Create(Func<string, string> func)
    {
        return new StringSlaggyComparer(func);
    }
    #endregion

    /// <summary>
    /// Slug "Hello World!" and "hello-world" both become "hello-world", so this returns 0.
    /// </summary>
    public override int Compare(string? x1, string? y1)
    {
        // The slug function receives null as is, and ToSlug returns null for blank input, so nulls
        // are handled after slugging.
        var x = _toSlugFunc.Invoke(x1);
        var y = _toSlugFunc.Invoke(y1);

        // Handle nulls and empty strings  
        if (string.IsNullOrWhiteSpace(x) && string.IsNullOrWhiteSpace(y)) return 0; // Both are empty or whitespace  
        if (string.IsNullOrWhiteSpace(x) && !string.IsNullOrWhiteSpace(y)) return -1; // x is empty, y is not  
        if (!string.IsNullOrWhiteSpace(x) && string.IsNullOrWhiteSpace(y)) return 1; // y is empty, x is not  

        // Compare the non-empty strings  
        return x.CompareTo(y);
    }

    public override bool Equals(string? x, string? y)
    {
        return Compare(x, y) == 0; // Use the Compare method to check for equality  
    }

    /// <summary>
    /// Must agree with Equals: any two values whose slugs compare equal have to hash the same.
    /// </summary>
    public override int GetHashCode(string? obj)
    {
        var slug = _toSlugFunc.Invoke(obj);
        return (string.IsNullOrWhiteSpace(slug) ? string.Empty : slug).GetHashCode(); // Blank values share one hash, matching Compare
    }

    // Keeps only ASCII letters, digits, whitespace, '_' and '-'; spaces become '-'
    public static string ToSlug(string? input)
    {
        // Spaces become '-', but tabs and newlines are kept as they are.
        return string.IsNullOrWhiteSpace(input!) ? null! :
            Text.RegularExpressions.Regex.Replace(input, @"[^a-zA-Z0-9\s_-]", "").ToLower().Replace(" ", "-");
    }

    public static readonly StringSlaggyComparer Instance = new StringSlaggyComparer();
}

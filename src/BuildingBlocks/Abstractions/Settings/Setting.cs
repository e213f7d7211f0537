/*
 * Holds a named setting value with an Id, and converts it explicitly to and from NameValue and
 * string key-value pairs. WithPrefix changes the Id of the same instance and returns it.
 */
using System.Collections.Generic;
using BuildingBlocks.Core;

namespace BuildingBlocks.Abstractions.Settings;

public record Setting
{
    public virtual string Id { get; set; } = default!;
    public virtual string Name { get; set; } = default!;
    public virtual string Value { get; set; } = default!;

    public override string ToString() => Name;

    /// <summary>
    /// For example, the prefix ".app." with the name "port." gives the Id "app.port". A blank
    /// prefix leaves the Id unchanged.
    /// </summary>
    public virtual Setting WithPrefix(string val)
    {
        if (!string.IsNullOrWhiteSpace(val))
        {
            // `val` can be either singular element or multiple dot separated such as `foo.baa`,
            Id = $"{val.Trim('.')}.{Name.Trim('.')}";
        }

        return this;
    }

    /// <summary>
    /// These conversions copy only Name and Value, so the Id is not carried over.
    /// </summary>
    public static explicit operator Setting(NameValue val) => new() { Name = val.Name, Value = val.Value };
    public static explicit operator NameValue(Setting val) => new(val.Name, val.Value);
    public static explicit operator KeyValuePair<string, string>(Setting val) => new(val.Name, val.Value);
    public static explicit operator Setting(KeyValuePair<string, string> val) => new() { Name = val.Key, Value = val.Value };
}

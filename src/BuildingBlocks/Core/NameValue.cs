namespace BuildingBlocks.Core;

/// <summary>
/// A name with its text value.
/// </summary>
public class NameValue(string name, string value)
{
    public string Name { get; set; } = name;

    public string Value { get; set; } = value;

    public static explicit operator KeyValuePair<string, string>(NameValue val) => new(val.Name, val.Value);
}

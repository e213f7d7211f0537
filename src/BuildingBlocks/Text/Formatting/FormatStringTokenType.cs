#nullable enable


namespace BuildingBlocks.Text.Formatting;

/// <summary>
/// Represents different types of tokens found within a message format string.
/// </summary>
internal enum FormatStringTokenType
{
    /// <summary>
    /// Represents a static, unchanging section of text within the format string (e.g., "User: ", " - Session: ").
    /// </summary>
    ConstantText,

    /// <summary>
    /// Represents a placeholder for a value that will be provided at runtime (e.g., "UserId" in "User: {UserId}").
    /// </summary>
    DynamicValue
}

/*
 * Holds one piece of a tokenized format string: its text and kind.
 */
namespace BuildingBlocks.Text.Formatting;

internal class FormatStringToken(string text, FormatStringTokenType type)
{
    public string Text { get; private set; } = text;
    public FormatStringTokenType Type { get; private set; } = type;
}

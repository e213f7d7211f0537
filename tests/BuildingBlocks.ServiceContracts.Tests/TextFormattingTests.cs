/*
 * Tests value extraction from strings that match a template with named placeholders, plus several
 * small helpers: UTF-8 BOM stripping, default values for a type, JSON output without null members,
 * and a printed-document attribute whose condition expression is evaluated against a Sale.
 */
using System.Text;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using BuildingBlocks.Text;
using BuildingBlocks.Text.Formatting;

namespace BuildingBlocks.ServiceContracts.Tests;

public class TextFormattingTests
{
    /// <summary>
    /// The literal text between the placeholders must match exactly, apart from case when
    /// case-insensitive matching is asked for.
    /// </summary>
    private const string Format = "User: {UserId} - Session: {SessionId}";

    [Fact]
    public void Formatted_values_are_extracted_by_name()
    {
        // "ab-1" shows that a value may itself contain a hyphen even though " - " is literal text
        // in the template.
        var result = FormattedStringValueExtractors.Extract("User: 42 - Session: ab-1", Format);

        Assert.True(result.IsMatch);
        Assert.Equal(["UserId=42", "SessionId=ab-1"], result.Matches.Select(m => $"{m.Name}={m.Value}"));
        // The trailing true makes "user:" match "User:"; values come out in placeholder order.
        Assert.True(FormattedStringValueExtractors.IsMatch("user: 7 - session: x", Format, out var values, true));
        Assert.Equal(["7", "x"], values);
        Assert.False(FormattedStringValueExtractors.IsMatch("Admin: 42", Format, out values));
        // A placeholder left unclosed in the template throws FormatException rather than returning
        // a failed match.
        Assert.Throws<FormatException>(() => FormattedStringValueExtractors.Extract("a", "{A"));
    }

    [Fact]
    public void Bytes_defaults_json_and_printed_condition()
    {
        var printed = new PrintedDocumentsWithConditionAttribute("S", "No", "FullNo", typeof(Sale), "x.Qty > 2");

        // EF BB BF is the UTF-8 byte order mark; the next line checks that bytes without it decode
        // the same.
        Assert.Equal("hi", StringHelper.ConvertFromBytesWithoutBom(new byte[] { 0xEF, 0xBB, 0xBF, (byte)'h', (byte)'i' }));
        Assert.Equal("hi", StringHelper.ConvertFromBytesWithoutBom(Encoding.UTF8.GetBytes("hi")));
        Assert.Equal(0, typeof(int).GetDefaultValueOfType());
        Assert.Null(typeof(string).GetDefaultValueOfType());
        // The null member B is omitted and the output is indented; carriage returns are removed so
        // the comparison holds on any line-ending style.
        Assert.Equal("{\n  \"A\": 1\n}", new { A = 1, B = (string)null }.AsJsonString().Replace("\r", ""));
        Assert.True(printed.IsPrinted(Sale.All()[2]));
        Assert.False(printed.IsPrinted(Sale.All()[0]));
        // A whitespace-only condition makes IsPrinted false even for the Sale that passes "x.Qty >
        // 2".
        Assert.False(new PrintedDocumentsWithConditionAttribute("S", "No", "FullNo", typeof(Sale), " ").IsPrinted(Sale.All()[2]));
    }
}

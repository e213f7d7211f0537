/*
 * Newtonsoft converter that writes DateOnly as yyyy-MM-dd in the invariant culture and reads only
 * that format back.
 */
using System.Globalization;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.NewtonsoftJsonConverters;

public class DateOnlyJsonConverter : JsonConverter<DateOnly>
{
    private const string DateFormat = "yyyy-MM-dd";

    public override DateOnly ReadJson(JsonReader reader, Type objectType, DateOnly existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        // A JSON null reads as 1970-01-01. Any other date format throws, and so does a non-string
        // token because of the cast.
        return DateOnly.ParseExact((string)reader.Value ?? "1970-01-01", DateFormat, CultureInfo.InvariantCulture);
    }

    public override void WriteJson(JsonWriter writer, DateOnly value, JsonSerializer serializer)
    {
        writer.WriteValue(value.ToString(DateFormat, CultureInfo.InvariantCulture));
    }
}

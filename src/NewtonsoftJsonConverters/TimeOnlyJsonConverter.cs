/*
 * Newtonsoft converter that writes TimeOnly in the invariant culture as hours, minutes and
 * seconds, with up to seven fractional digits, and reads that format back.
 */
using System.Globalization;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.NewtonsoftJsonConverters;

public class TimeOnlyJsonConverter : JsonConverter<TimeOnly>
{
    /// <summary>
    /// The F digits drop trailing zeros, and drop the dot when the fraction is zero. So 09:30:00.5
    /// writes as 09:30:00.5 and 09:30:00 as 09:30:00, and both parse back.
    /// </summary>
    private const string TimeFormat = "HH:mm:ss.FFFFFFF";

    public override TimeOnly ReadJson(JsonReader reader, Type objectType, TimeOnly existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        // A JSON null reads as midnight; a non-string token or any other layout throws.
        return TimeOnly.ParseExact((string)reader.Value ?? "00:00:00", TimeFormat, CultureInfo.InvariantCulture);
    }

    public override void WriteJson(JsonWriter writer, TimeOnly value, JsonSerializer serializer)
    {
        writer.WriteValue(value.ToString(TimeFormat, CultureInfo.InvariantCulture));
    }
}

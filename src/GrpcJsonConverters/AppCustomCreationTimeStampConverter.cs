/*
 * Reads and writes protobuf Timestamp values through Newtonsoft.Json. The resolver attaches
 * TimeStampConverter to every property declared as Timestamp. AppCustomCreationTimeStampConverter
 * can be registered on its own through CanConvert. Both converters read the same way and write UTC
 * text in the form "yyyy-MM-dd HH:mm:ss".
 */
using Google.Protobuf.WellKnownTypes;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Globalization;
using System.Reflection;
using Type = System.Type;

namespace BuildingBlocks.ServiceContracts.GrpcJsonConverters;

public class TimeStampContractResolver : DefaultContractResolver
{
    /// <summary>
    /// The formats are tried in order. With AssumeUniversal, the "s" form, which has no offset, is
    /// read as UTC.
    /// </summary>
    public static readonly string[] DATES_SUPPORTED_FORMATS = new string[]
        {
            "ddd MMM dd yyyy HH:mm:ss 'GMT'K", // "Sun Oct 02 2022 20:13:43 GMT+0430 (Iran Daylight Time)",
            "o", //  2001-08-05T12:30:24.5678000+03:30
            "s" //2022-01-09T03:25:28
        };
    protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
    {
        var prop = base.CreateProperty(member, memberSerialization);
        // The match is on the exact declared type, so only properties typed as Timestamp get the
        // converter.
        if (prop.PropertyType == typeof(Timestamp))
        {
            // If the member type is Timestamp then we will
            // register our own JsonConverter for this property
            prop.Converter = new TimeStampConverter();
        }
        return prop;
    }

    public class TimeStampConverter : Newtonsoft.Json.Converters.DateTimeConverterBase
    {
        public override object? ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null, a missing value or an empty string gives null instead of a Timestamp.
            if (reader.TokenType == JsonToken.Null || reader.Value == null)
                return null;

            var str = reader.Value.ToString();

            if (string.IsNullOrEmpty(str))
                return null;

            // For the sample in the first format's comment, " GMT" is found at index 24, and gmt +
            // 9 = 33 keeps " GMT+0430". This drops the bracketed zone name, which no format
            // matches. Math.Min stops the cut from running past a shorter string.
            var gmt = str.IndexOf(" GMT");
            if (gmt > 0)
                str = str.Substring(0, Math.Min(gmt + 9, str.Length));
            if (!DateTimeOffset.TryParseExact(str, TimeStampContractResolver.DATES_SUPPORTED_FORMATS, CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeUniversal, out var result))
            {
                // This fallback uses the current culture and throws FormatException on text it
                // can't parse. The written form lands here, since it matches none of the exact
                // formats.
                result = DateTimeOffset.Parse(str, null, DateTimeStyles.AssumeUniversal);
            }
            return Timestamp.FromDateTimeOffset(result);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The output drops fractional seconds and the offset.
            writer.WriteValue((value as Timestamp)?.ToDateTimeOffset().ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }

    public class AppCustomCreationTimeStampConverter : JsonConverter
    {
        public override object? ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null || reader.Value == null)
                return null;

            var str = reader.Value.ToString();

            if (string.IsNullOrEmpty(str))
                return null;

            var gmt = str.IndexOf(" GMT");
            if (gmt > 0)
                str = str.Substring(0, Math.Min(gmt + 9, str.Length));
            if (!DateTimeOffset.TryParseExact(str, TimeStampContractResolver.DATES_SUPPORTED_FORMATS, CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeUniversal, out var result))
            {
                result = DateTimeOffset.Parse(str, null, DateTimeStyles.AssumeUniversal);
            }
            return Timestamp.FromDateTimeOffset(result);

        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            => writer.WriteValue((value as Timestamp)?.ToDateTimeOffset().ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss"));

        public override bool CanConvert(Type objectType) =>
            objectType == typeof(Timestamp);
        /// <summary>
        /// Returns the base value unchanged.
        /// </summary>
        public override bool CanWrite => base.CanWrite;
    }
}

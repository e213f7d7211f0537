/*
 * Registers Mapster conversions between domain values and protobuf/gRPC types, plus the DateTime
 * helpers those conversions use. AddCustomMapping is called on a TypeAdapterConfig before mapping
 * and registers float rounding, decimal/double bridges, Guid–string parsing, protobuf Value and
 * Timestamp conversions, and UTC string formats. The DateTime helpers relabel values as UTC
 * without shifting the clock reading, then format them with dateFormat. The string helpers treat
 * null or pre-epoch values as absent, returning the epoch string, an empty string or null
 * depending on the helper.
 */
using System.Linq.Expressions;

using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using Mapster;
using Grpc.Core;
using Google.Protobuf;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.MapperExtensions;

public static class MapperExtensions
{
    /// <summary>
    /// Quoted separators and the literal Z make the output independent of culture, but fractional
    /// seconds are not written, so 12:30:45.678 prints as 12:30:45Z.
    /// </summary>
    public const string dateFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'";


    public static Timestamp DateTimeAsProtobufTimestamp(this DateTime dateTime)
    {
        // Timestamp.FromDateTime throws for non-UTC kinds, so Local or Unspecified values are
        // relabelled as UTC with the same clock reading: a local 10:00 becomes 10:00Z and is not
        // shifted by any offset.
        return Timestamp.FromDateTime(dateTime.Kind == DateTimeKind.Utc ? dateTime : dateTime.SetDateTimeKind(DateTimeKind.Utc));
    }

    /// <summary>
    /// Rebuilds the value from its components down to milliseconds, so ticks below one millisecond
    /// are lost; the clock reading is kept and only the kind changes.
    /// </summary>
    public static DateTime SetDateTimeKind(this DateTime DT, DateTimeKind DTKind)
    {
        DateTime Result;
        Result = new DateTime(DT.Year, DT.Month, DT.Day, DT.Hour, DT.Minute, DT.Second, DT.Millisecond, DTKind);
        return Result;
    }

    /// <summary>
    /// Relabels like SetDateTimeKind, but returns values that are already UTC untouched, so their
    /// full tick precision is kept.
    /// </summary>
    public static DateTime AsDateTimeUtcKind(this DateTime datetime)
    {

        if (datetime.Kind != DateTimeKind.Utc)
            return new DateTime(datetime.Year, datetime.Month, datetime.Day, datetime.Hour, datetime.Minute, datetime.Second, datetime.Millisecond, DateTimeKind.Utc);

        return datetime;
    }

    public static string AsDateTimeString(this DateTime? val)
    {
        DateTime cval = DateTime.UnixEpoch;
        // The comparison uses raw clock values whatever their Kind, so a value exactly at the
        // epoch also falls through to the epoch string.
        if (val != null && val.Value > DateTime.UnixEpoch)
        {
            cval = val.Value;
            return ToCustomDateTimeString(cval);
        }
        return cval.ToString(dateFormat);
    }

    public static string AsDateTimeStringOrEmpty(this DateTime? val)
    {
        DateTime cval = DateTime.UnixEpoch;
        // Uses the same test as AsDateTimeString, but a missing or pre-epoch value gives an empty
        // string.
        if (val != null && val.Value > DateTime.UnixEpoch)
        {
            cval = val.Value;
            return ToCustomDateTimeString(cval);
        }
        return string.Empty;
        }

    public static string AsDateTimeStringNull(this DateTime? val)
    {
        DateTime cval = DateTime.UnixEpoch;
        // Uses the same test again, but a missing or pre-epoch value gives null, so callers must
        // handle a null result.
        if (val != null && val.Value > DateTime.UnixEpoch)
        {
            cval = val.Value;
            return ToCustomDateTimeString(cval);
        }
        return null;
    }

    public static string ToCustomDateTimeString(this DateTime datetime)
    {
           
        // Relabels non-UTC values as UTC without shifting hours, matching what
        // DateTimeAsProtobufTimestamp does.
        datetime= datetime.Kind== DateTimeKind.Utc? datetime:new DateTime(datetime.Year, datetime.Month, datetime.Day, datetime.Hour, datetime.Minute, datetime.Second, datetime.Millisecond, DateTimeKind.Utc);
        return datetime.ToString(dateFormat);

    }
    public static void AddCustomMapping(this TypeAdapterConfig config,
                                        bool? roundNums = false,
                                        int? roundDigits = 3, MidpointRounding roundingMode = MidpointRounding.AwayFromZero)
    {

            // Generated protobuf collection properties have no setter, so Mapster fills the
            // existing RepeatedField instance instead of trying to assign a new one.
            config.Default.UseDestinationValue(member =>
                    member.SetterModifier == AccessModifier.None &&
                    member.Type.IsGenericType &&
                    member.Type.GetGenericTypeDefinition() == typeof(RepeatedField<>));
            // Handles MapField dictionaries the same way.
            config.Default.UseDestinationValue(member =>
                    member.SetterModifier == AccessModifier.None &&
                    member.Type.IsGenericType &&
                    member.Type.GetGenericTypeDefinition() == typeof(MapField<,>));

        // A null roundDigits falls back to 3, so 1.23456 becomes 1.235 before narrowing to float;
        // Math.Round throws if the digit count is outside its allowed range.
        config.ForType<double, float>()
        .MapWith(src => (float)Math.Round(src, roundDigits ?? 3));

        config.ForType<double, float?>()
        .MapWith(src => (float?)Math.Round(src, roundDigits ?? 3));


        // A null source gives 0 for a non-nullable float target but null for the float? target
        // below.
        config.ForType<double?, float>()
                .MapWith(src => (src != null) ? (float)Math.Round(src.Value, roundDigits ?? 3) : 0);

        config.ForType<double?, float?>()
        .MapWith(src => (src != null) ? (float?)Math.Round(src.Value, roundDigits ?? 3) : null);

        config.ForType<decimal, float>()
                .MapWith(src => (float)Math.Round(src, roundDigits ?? 3));

        config.ForType<decimal, float?>()
                .MapWith(src => (float?)Math.Round(src, roundDigits ?? 3));

        config.ForType<decimal?, float>()
                .MapWith(src => (src != null) ? (float)Math.Round(src.Value, roundDigits ?? 3) : 0);

        config.ForType<decimal?, float?>()
                .MapWith(src => (src != null) ? (float?)Math.Round(src.Value, roundDigits ?? 3) : null);


        config.NewConfig<Dictionary<string, object>, Struct>()
                .MapWith(e => e.DictionaryToGrpcStruct());

        // Converting decimal to double can lose precision, and the reverse conversion throws
        // OverflowException for NaN, infinity or values beyond decimal's range.
        config.ForType<decimal, double>()
                .MapWith(src => (double)src);

        config.ForType<double, decimal>()
                .MapWith(src => (decimal)src);

        config.ForType<decimal?, double?>()
                .MapWith(src => (src != null) ? (double)src : null);

        config.ForType<double?, decimal?>()
                .MapWith(src => (src != null) ? (decimal)src : null);

        // Uses the protobuf DoubleValue wrapper so that a null decimal? becomes an absent field
        // rather than 0.
        config.ForType<decimal, DoubleValue>()
                .MapWith(src => new DoubleValue { Value = (double)src });

        config.ForType<decimal?, DoubleValue>()
                .MapWith(src => (src != null) ? new DoubleValue { Value = (double)src } : null);

        config.ForType<DoubleValue, decimal>()
                .MapWith(src => (decimal)src.Value);

        config.ForType<DoubleValue, decimal?>()
                .MapWith(src => (src != null ? (decimal)src.Value : null));

        config.ForType<Guid, string>()
                .MapWith(src => src.ToString());

        // Guid.Parse throws on malformed or null input; the Guid? mapping further down checks for
        // null first.
        config.ForType<string, Guid>()
                .MapWith(src => Guid.Parse(src));

        config.ForType<Guid?, string>()
                .MapWith(src => (src == null)?null: src.ToString());

        // Only numeric Values convert. Convert.ToInt32 rounds to the nearest integer with ties to
        // even, so 2.5 becomes 2, and throws when the value is out of range; any other kind gives
        // null.
        config.ForType<Google.Protobuf.WellKnownTypes.Value, int?>()
                .MapWith(src => src.HasNumberValue ? (int?)Convert.ToInt32(src.NumberValue) : null);


        config.ForType<Google.Protobuf.WellKnownTypes.Value, long?>()
                .MapWith(src => src.HasNumberValue ? (long?)Convert.ToInt64(src.NumberValue) : null);


        config.ForType<Google.Protobuf.WellKnownTypes.Value, bool?>()
                .MapWith(src => src.HasBoolValue ? (bool?)src.BoolValue : null);

        config.NewConfig<Struct, Dictionary<string, object>>()
                .MapWith(e => e.GrpcStructToDictionary());

        config.NewConfig<object, Value>()
                .MapWith(e => e.ObjectToGrpcValue());

        config.ForType<string, Guid?>()
                .MapWith(src => src == null ? null : Guid.Parse(src));

        // ToDateTime returns a value with UTC kind.
        config.NewConfig<Timestamp, DateTime?>().MapWith(src => (src==null? null:src.ToDateTime()));

        config.NewConfig<Timestamp, DateTime>().MapWith(src => src.ToDateTime());

        // Goes through DateTimeAsProtobufTimestamp, so non-UTC inputs are relabelled instead of
        // rejected.
        config.NewConfig<DateTime?, Timestamp?>()
                .MapWith(f => (f.HasValue? DateTimeAsProtobufTimestamp(f.Value):null));

        config.NewConfig<DateTime, Timestamp>()
                .MapWith(f => DateTimeAsProtobufTimestamp(f));

        

        // Null input and values at or before the epoch both map to null.
        config.NewConfig<DateTime?, string>()
                .MapWith(e => e.HasValue? ((e.Value.AsDateTimeUtcKind() > DateTime.UnixEpoch) ? e.Value.AsDateTimeUtcKind().ToString(dateFormat) : null):null);

        // Here pre-epoch values map to the epoch string instead, while null input still maps to
        // null.
        config.NewConfig<DateTime?, string>()
                .MapWith(e => e.HasValue? ((e.Value.AsDateTimeUtcKind() > DateTime.UnixEpoch) ? e.Value.AsDateTimeUtcKind().ToString(dateFormat) : DateTime.UnixEpoch.ToString(dateFormat)):null);

        // UtcDateTime applies the offset, unlike the DateTime mappings, which only relabel;
        // 10:00+02:00 prints as 08:00:00Z.
        config.NewConfig<DateTimeOffset?, string>()
                .MapWith(e => e.HasValue ? ((e.Value.UtcDateTime > DateTime.UnixEpoch) ? e.Value.UtcDateTime.ToString(dateFormat) : null):null);

        config.NewConfig<DateTimeOffset?, string>()
                .MapWith(e => e.HasValue ? ((e.Value.UtcDateTime > DateTime.UnixEpoch) ? e.Value.UtcDateTime.ToString(dateFormat) : DateTime.UnixEpoch.ToString(dateFormat)):null);


        // An unset DateTime lies before the epoch, so it maps to null here.
        config.NewConfig<DateTime, string>()
                .MapWith(e => (e.AsDateTimeUtcKind() > DateTime.UnixEpoch) ? e.AsDateTimeUtcKind().ToString(dateFormat) : null);

        // Here an unset or pre-epoch value maps to the epoch string.
        config.NewConfig<DateTime, string>()
                .MapWith(e => (e.AsDateTimeUtcKind() > DateTime.UnixEpoch) ? e.AsDateTimeUtcKind().ToString(dateFormat) : DateTime.UnixEpoch.ToString(dateFormat));

        // Uses the same offset conversion as the nullable DateTimeOffset mappings, with pre-epoch
        // values giving null.
        config.NewConfig<DateTimeOffset, string>()
                .MapWith(e => (e.UtcDateTime > DateTime.UnixEpoch) ? e.UtcDateTime.ToString(dateFormat) : null);

        // Pre-epoch values give the epoch string here.
        config.NewConfig<DateTimeOffset, string>()
                .MapWith(e => (e.UtcDateTime > DateTime.UnixEpoch) ? e.UtcDateTime.ToString(dateFormat) : DateTime.UnixEpoch.ToString(dateFormat));
    }

}

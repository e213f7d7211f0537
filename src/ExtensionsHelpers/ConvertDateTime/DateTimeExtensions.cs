/*
 * Converts between DateTime values and Unix time in whole seconds, with nullable overloads that
 * turn null into null.
 */
namespace BuildingBlocks.ServiceContracts.ExtensionsHelpers.ConvertDateTime;

public static class DateTimeExtensions
{
    public static long ToUnixTimeSeconds(this DateTime dateTime)
    {
        // ToUniversalTime treats a value of Kind Unspecified as local time, and any fraction of a
        // second is dropped, so 12:00:00.900 UTC gives the same count as 12:00:00.
        var dateTimeOffset = new DateTimeOffset(dateTime.ToUniversalTime());
        return dateTimeOffset.ToUnixTimeSeconds();
    }

    public static DateTime FromUnixTimeSeconds(this long unixTime)
    {
        // The result always has Kind Utc, whatever the caller's time zone.
        return DateTimeOffset.FromUnixTimeSeconds(unixTime).UtcDateTime;
    }

    public static long? ToUnixTimeSeconds(this DateTime? dateTime)
    {
        if (dateTime != null)
        {
            var dateTimeOffset = new DateTimeOffset(dateTime.Value.ToUniversalTime());
            return dateTimeOffset.ToUnixTimeSeconds();
        }

        return null;
    }

    public static DateTime? FromUnixTimeSeconds(this long? unixTime)
    {
        if (unixTime != null)
        {
            return DateTimeOffset.FromUnixTimeSeconds(unixTime.Value).UtcDateTime;
        }

        return null;
    }
}

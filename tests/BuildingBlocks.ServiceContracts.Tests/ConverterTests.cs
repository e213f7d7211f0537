/*
 * Checks the Newtonsoft.Json converters for protobuf Timestamp, DateOnly and TimeOnly in two
 * setups. In the first, the converters are added to the settings' converter list. In the second, a
 * contract resolver attaches them with no list. Each test writes or reads a small Stamped object
 * and compares exact JSON strings and UTC times.
 */
using BuildingBlocks.ServiceContracts.GrpcJsonConverters;
using BuildingBlocks.ServiceContracts.NewtonsoftJsonConverters;
using Google.Protobuf.WellKnownTypes;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.Tests;

public class ConverterTests
{
    private class Stamped
    {
        public Timestamp At { get; set; }
        public DateOnly Day { get; set; }
        public TimeOnly Time { get; set; }
    }

    [Fact]
    public void Newtonsoft_converters_write_and_read_timestamps_dates_and_times()
    {
        var settings = new JsonSerializerSettings();
        settings.Converters.AddCustomNewtonsoftJsonConverters();
        var value = new Stamped
        {
            At = Timestamp.FromDateTimeOffset(new DateTimeOffset(2001, 8, 5, 12, 30, 24, TimeSpan.FromHours(3.5))),
            Day = new DateOnly(2024, 3, 5), Time = new TimeOnly(8, 30, 0, 500)
        };

        var json = JsonConvert.SerializeObject(value, settings);
        // Writing shifts the timestamp to UTC and adds no zone suffix, so 12:30:24 at +03:30
        // becomes 09:00:24. The TimeOnly value keeps its half second as ".5".
        Assert.Equal("""{"At":"2001-08-05 09:00:24","Day":"2024-03-05","Time":"08:30:00.5"}""", json);

        var read = JsonConvert.DeserializeObject<Stamped>(
            """{"At":"Sun Oct 02 2022 20:13:43 GMT+0430 (Iran Daylight Time)","Day":"2024-03-05","Time":"08:30:00.5"}""", settings);
        // The browser-style string is read using its GMT offset, so 20:13:43 at +04:30 gives
        // 15:43:43 UTC; the RFC 1123 form below is already GMT and keeps 20:13:43.
        Assert.Equal(new DateTime(2022, 10, 2, 15, 43, 43, DateTimeKind.Utc), read.At.ToDateTime());
        Assert.Equal((value.Day, value.Time), (read.Day, read.Time));
        Assert.Equal(new DateTime(2022, 10, 2, 20, 13, 43, DateTimeKind.Utc),
            JsonConvert.DeserializeObject<Stamped>("""{"At":"Sun, 02 Oct 2022 20:13:43 GMT"}""", settings).At.ToDateTime());
    }

    [Fact]
    public void Contract_resolver_gives_timestamp_members_the_converter_without_a_list()
    {
        var settings = new JsonSerializerSettings { ContractResolver = new TimeStampContractResolver() };

        // With the resolver, an ISO string without an offset is read as UTC with its clock time
        // unchanged.
        var read = JsonConvert.DeserializeObject<Stamped>("""{"At":"2022-01-09T03:25:28"}""", settings);

        Assert.Equal(new DateTime(2022, 1, 9, 3, 25, 28, DateTimeKind.Utc), read.At.ToDateTime());
        Assert.Equal(new DateTime(2022, 10, 2, 20, 13, 43, DateTimeKind.Utc),
            JsonConvert.DeserializeObject<Stamped>("""{"At":"Sun, 02 Oct 2022 20:13:43 GMT"}""", settings).At.ToDateTime());
        // Only the start of the output is compared, so how the DateOnly and TimeOnly members are
        // written under the resolver stays unchecked.
        Assert.StartsWith("""{"At":"2022-01-09 03:25:28",""", JsonConvert.SerializeObject(read, settings));
    }
}

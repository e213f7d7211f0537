/*
 * Appends three converters, in this order, to a Newtonsoft converter list: the timestamp converter
 * from the gRPC contract resolver, then the DateOnly and TimeOnly converters.
 */
using static BuildingBlocks.ServiceContracts.GrpcJsonConverters.TimeStampContractResolver;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.NewtonsoftJsonConverters;

public static class Extensions
{
    public static void AddCustomNewtonsoftJsonConverters(this IList<JsonConverter> converters)
    {
        converters.Add(new AppCustomCreationTimeStampConverter());
        converters.Add(new DateOnlyJsonConverter());
        converters.Add(new TimeOnlyJsonConverter());
    }
}

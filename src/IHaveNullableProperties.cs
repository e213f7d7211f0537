/*
 * IHaveNullableProperties<TSelf> lets implementers return their own type from WithProperty; its
 * explicit member forwards the non-generic call to that typed overload.
 */
namespace BuildingBlocks.ServiceContracts;

public interface IHaveNullableProperties
{
	IHaveNullableProperties WithProperty(string key, dynamic? val);
}

public interface IHaveNullableProperties<TSelf> : IHaveNullableProperties
    where TSelf : class, IHaveNullableProperties, IHaveNullableProperties<TSelf>
{
    TSelf WithProperty(string key, object val);

    IHaveNullableProperties IHaveNullableProperties.WithProperty(string key, object val) => WithProperty(key, val);
}

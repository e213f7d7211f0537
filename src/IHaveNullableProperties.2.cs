namespace BuildingBlocks.ServiceContracts;

/// <summary>
/// Returns an IHaveNullableProperties, so several calls can be chained.
/// </summary>
public interface IHaveNullableProperties
{
	IHaveNullableProperties WithProperty(string key, dynamic? val);
}

namespace BuildingBlocks.GrpcClient;

/// <summary>
/// Where a gRPC client sends its calls, bound from the client's configuration section.
/// </summary>
public class GrpcClientOptions
{
    public string Uri { get; set; }
}
